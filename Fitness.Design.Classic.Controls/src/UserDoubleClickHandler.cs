/*
 * Callback signature for a user double-click event, reusing SelectUserArgs to carry the user.
 */
namespace Fitness.Design.Classic.Controls
{
    public delegate void UserDoubleClickHandler(object sender, SelectUserArgs e);
}
