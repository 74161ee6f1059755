namespace FantasyFootball
{
    /// <summary>
    /// One step of a player's assignment on a play. Its type is a looked-up action name: a move to
    /// the absolute spot (X, Y) (-702675006), a move by the offset (X, Y) (-702559077), or another
    /// assignment the resolvers compare by type.
    /// </summary>
    public class Action
    {
        public bool Complete { get; set; }
        public string Type;
        /// <summary>The frame the action starts on.</summary>
        public int Frame;
        /// <summary>How many frames it lasts, or the speed of the move.</summary>
        public int Duration;
        public float X;
        public float Y;

        public Action(bool complete, string type, int frame, int duration, float x, float y)
        {
            Complete = complete;
            Type = type;
            Frame = frame;
            Duration = duration;
            X = x;
            Y = y;
        }
    }
}
