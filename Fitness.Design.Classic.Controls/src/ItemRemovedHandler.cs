/*
 * Callback signature for an item-removed event; its argument type is ItemAddedArgs.
 */
namespace Fitness.Design.Classic.Controls
{
    public delegate void ItemRemovedHandler(object sender, ItemAddedArgs e);
}
