/*
 * Supplies supplementary views for tag collection views and a flow layout that controls how
 * overlapping items stack. The header exposes its label through an outlet, and the layout sets
 * each item's z-index to its item number, so items with higher numbers draw above those with lower
 * numbers.
 */
using System;
using AppKit;
using System.Linq;
using Foundation;
using static System.Collections.Specialized.BitVector32;
using SolneNia;
using SolneNia.ViewModels.Warehouse;
using CoreGraphics;

namespace BRADATO
{
    [Register("TagCollectionViewHeader")]
    public class TagCollectionViewHeader : NSView, INSCollectionViewElement
    {
        public TagCollectionViewHeader(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Uses the connected outlet when there is one, and otherwise the first text field among
        /// the direct subviews, or null if there is none.
        /// </summary>
        public NSTextField Label { get { return label ?? this.EnumerateSubviews().OfType<NSTextField>().FirstOrDefault(); } }

#pragma warning disable CS0169
#pragma warning disable 0414
#pragma warning disable 0649
        [Outlet]
        NSTextField label { get; set; }
#pragma warning restore CS0169
#pragma warning restore 0414
#pragma warning restore 0649
    }

    [Register("TagCollectionViewFooter")]
    public class TagCollectionViewFooter : NSView, INSCollectionViewElement
    {
        public TagCollectionViewFooter(IntPtr handle) : base(handle)
        {
        }
    }

    public class CollectionViewWrapLayout : NSCollectionViewFlowLayout
    {
        public override NSCollectionViewLayoutAttributes GetLayoutAttributesForItem(NSIndexPath indexPath)
        {
            var attr = base.GetLayoutAttributesForItem(indexPath);
            // The z-index follows item order, so in a section item 3 sits above item 2 where their
            // frames overlap.
            attr.ZIndex = indexPath.Item;
            return attr;
        }

        public override NSCollectionViewLayoutAttributes[] GetLayoutAttributesForElements(CGRect rect)
        {
            var atts = base.GetLayoutAttributesForElements(rect);
            // Rect queries get the same z-index rule as single-item queries, so both paths stack
            // items the same way; OfType also skips any null entries.
            foreach (var attr in atts.OfType<NSCollectionViewLayoutAttributes>())
            {
                attr.ZIndex = attr.IndexPath.Item;
            }
            return atts;
        }
    }
}
