// Stands in for SQLite4Unity3d, which is sqlite-net under another namespace: its types come from
// the NuGet package sqlite-net-pcl, whose namespace SQLite is used everywhere in the game's scripts.
global using SQLite;

namespace SQLite4Unity3d
{
}
