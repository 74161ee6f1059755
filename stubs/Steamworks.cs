// Stand-in for the Steamworks SDK (Steam's client library), which no package registry serves.
// The program's files only open its namespace and call none of its members, so it is empty.
namespace Steamworks
{
}
