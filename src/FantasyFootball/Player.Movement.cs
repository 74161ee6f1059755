using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FantasyFootball.Enums;

namespace FantasyFootball
{
    /// <summary>
    /// A player on the field during a play: where he stands (X 0 to 180 across, Y in thirds of a
    /// yard toward the goal line at 300), his assignment, and how he moves each frame.
    /// </summary>
    public partial class Player
    {
        public float X;
        public float Y;
        /// <summary>How far he moved in his last update.</summary>
        public PointF Velocity;
        public List<Action> Actions = new List<Action>();
        public string CurrentAction;
        public Player TargetPlayer;
        public bool HasBall;
        public bool EngagedInBlock;
        public Player BlockedBy;
        public bool MissedTackle;
        public bool onField;
        /// <summary>Stamina, 0 to 100; a tired player is slower.</summary>
        public int Energy;

        /// <summary>The move waiting for InternalUpdate.</summary>
        private PointF step;
        /// <summary>The defender he engaged last.</summary>
        private Player blocked;

        /// <summary>Units covered in a frame: 3 to 5 with Speed, less when tired, none while held in a block.</summary>
        private float Stride => (2f + Speed / 30f) * (0.8f + Math.Max(0, Energy) / 500f) * (EngagedInBlock ? 0f : 1f);

        /// <summary>He is on the defender he blocks, no more than a few steps from him.</summary>
        private bool OnMan => blocked != null && blocked.BlockedBy == this && DistanceTo(blocked) < 10f;

        public float DistanceTo(Player other)
        {
            return (float)Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y));
        }

        public bool CollidesWith(Player other) => DistanceTo(other) < 4f;

        /// <summary>Plans a step toward (x, y), as long as his stride allows; true when it gets there.</summary>
        private bool MoveToward(float x, float y)
        {
            float dx = x - X, dy = y - Y, distance = (float)Math.Sqrt(dx * dx + dy * dy);
            float scale = distance <= Stride ? 1f : Stride / distance;
            step = new PointF(dx * scale, dy * scale);
            return distance <= Stride;
        }

        /// <summary>
        /// Takes one frame of an action: a move to the spot (X, Y) (-702675006); a move by the
        /// offset (X, Y) within Duration frames (-702559077); any other type holds him for Duration
        /// frames. A blocker on his man stays with him and goes on after.
        /// </summary>
        public void ExecuteAction(Action action, int frame, Play play)
        {
            if (OnMan)
                return;
            if (action.Type == StringLookup.Get(-702675006))
                action.Complete = MoveToward(action.X, action.Y);
            else if (action.Type == StringLookup.Get(-702559077))
            {
                bool arrived = MoveToward(X + action.X, Y + action.Y);
                action.X -= step.X;
                action.Y -= step.Y;
                action.Complete = arrived || --action.Duration <= 0;
            }
            else
            {
                step = PointF.Empty;
                action.Complete = --action.Duration <= 0;
            }
        }

        /// <summary>
        /// Stays on the defender he blocks, or picks up the nearest one a few steps away that nobody
        /// else is on, and steps in front of him. Within reach the defender is held when a draw falls
        /// under his Blocking, or still is from the last frame. A quarterback, the man with the ball,
        /// and a receiver still on his route on a pass, do not block.
        /// </summary>
        public void Block(List<Player> defenders, Play play)
        {
            var defender = OnMan ? blocked : defenders.Where(d => !d.EngagedInBlock && DistanceTo(d) < 10f && (d.BlockedBy == null || !d.BlockedBy.OnMan)).OrderBy(DistanceTo).FirstOrDefault();
            bool onRoute = play.Type == StringLookup.Get(-702635754) && Actions.Any(a => !a.Complete);
            if (Position == Position.QB || HasBall || onRoute || defender == null)
                return;
            if (!(defender.EngagedInBlock && defender.BlockedBy == this) && DistanceTo(defender) < 6f && ArrayFactory.RandomInt(1, 100) <= Blocking)
                defender.EngagedInBlock = true;
            defender.BlockedBy = this;
            blocked = defender;
            MoveToward(defender.X, defender.Y - 3f);
        }

        /// <summary>
        /// Runs upfield toward daylight: straight on, or cutting as far to either side as his Agility
        /// allows, whichever step leaves the most room to the nearest defender not held in a block.
        /// </summary>
        public void Run(List<Player> defenders, int frame, Play play)
        {
            float Room(float side) => defenders.Where(d => !d.EngagedInBlock)
                .Select(d => (d.X - X - side) * (d.X - X - side) + (d.Y - Y - Stride) * (d.Y - Y - Stride)).DefaultIfEmpty(0f).Min();
            float cut = Stride * Agility / 100f;
            MoveToward(X + new[] { 0f, -cut, cut }.OrderByDescending(Room).First(), Y + Stride);
        }

        /// <summary>Moves up to a spot just ahead of his target, unless he is the quarterback, is on a block or the spot is behind him.</summary>
        public void Chase(int frame, Play play)
        {
            if (TargetPlayer == null || Position == Position.QB || OnMan || TargetPlayer.Y + 6f < Y)
                return;
            MoveToward(TargetPlayer.X, TargetPlayer.Y + 6f);
        }

        /// <summary>Goes after his target: straight at the man with the ball, a step goal-side of anyone else.</summary>
        public void Pursue()
        {
            if (TargetPlayer != null && !EngagedInBlock)
                MoveToward(TargetPlayer.X, TargetPlayer.Y + (TargetPlayer.HasBall ? 0f : 4f));
        }

        /// <summary>Makes the planned step: Velocity is the move of this frame, zero when he stood.</summary>
        public void InternalUpdate()
        {
            Velocity = step;
            X += step.X;
            Y += step.Y;
            step = PointF.Empty;
        }

        /// <summary>Puts him on his spot for a new play, with no assignment, no ball and no block.</summary>
        public void LineUp(float x, float y)
        {
            X = x;
            Y = y;
            Velocity = step = PointF.Empty;
            Actions.Clear();
            CurrentAction = string.Empty;
            TargetPlayer = BlockedBy = blocked = null;
            HasBall = EngagedInBlock = MissedTackle = false;
            onField = true;
        }
    }
}
