/*
 * Callback signature for an item-added event, passing the sender and ItemAddedArgs.
 */
namespace Fitness.Design.Classic.Controls
{
    public delegate void ItemAddedHandler(object sender, ItemAddedArgs e);
}
