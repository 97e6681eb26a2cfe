/*
 * Wraps an ICCTreeNode in an NSObject so the tree node can be handed to AppKit APIs that take only
 * NSObject items.
 */
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.Resources;
using SolneNia.ViewModels.MyCC;

namespace SolneNia
{
    [Register("NSCCTreeNode")]
    class NSCCTreeNode : NSObject
    {
        public NSCCTreeNode (ICCTreeNode tree)
        {
            Tree = tree;
        }

        public ICCTreeNode Tree { get; }
    }
}
