// Stand-in for the Boo.Lang runtime that Unity ships, which no registry serves here. CarSelectionView
// only names this namespace and uses nothing in it, so it is declared empty and compiled with the
// scripts.
namespace Boo.Lang.Runtime
{
}
