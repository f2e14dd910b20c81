/*
 * Builds, once at construction, an index from style class name to the visual items carrying that
 * class. A nested visitor walks the container and fills the dictionary it shares with the outer
 * class. Queries read only that index, so later changes to the tree are not seen.
 */
using melroZo.ControlLibrary.SuperTree.Primitives;
using System.Collections.Generic;
using System;

namespace melroZo.ControlLibrary.SuperTree.Styles
{
    public sealed class Lookup
    {
        private readonly Dictionary<string, List<VisualItem>> _mapStyleToItems = new Dictionary<string, List<VisualItem>>();

        public Lookup(Container container)
        {
            if (null == container)
            {
                throw new ArgumentNullException("container");
            }
            // The visitor writes straight into this instance's dictionary, so an item with several
            // classes lands in several lists, in visit order.
            var visitor = new Visitor(_mapStyleToItems);
            container.Visit(visitor);
        }

        public VisualItem[] GetVisualItems(string styleClass)
        {
            List<VisualItem> visualItems;
            // Returns a copy so callers cannot change the index; an unknown class yields an empty
            // array, while a null name throws from the dictionary lookup.
            return _mapStyleToItems.TryGetValue(styleClass, out visualItems) ? visualItems.ToArray() : new VisualItem[0];
        }

        private sealed class Visitor : Primitives.Visitor
        {
            private readonly Dictionary<string, List<VisualItem>> _mapStyleToItems;

            internal Visitor(Dictionary<string, List<VisualItem>> mapStyleToItems)
            {
                _mapStyleToItems = mapStyleToItems;
            }

            public override void PreVisitVisualItem(VisualItem visualItem)
            {
                foreach (var styleClass in visualItem.Style.Classes)
                {
                    List<VisualItem> visualItems;
                    if (!_mapStyleToItems.TryGetValue(styleClass, out visualItems))
                    {
                        visualItems = new List<VisualItem>();
                        _mapStyleToItems.Add(styleClass, visualItems);
                    }
                    visualItems.Add(visualItem);
                }
            }
        }
    }
}
