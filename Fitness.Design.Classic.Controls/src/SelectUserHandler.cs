/*
 * Callback signature for a user-selection event, carrying the user in SelectUserArgs.
 */
namespace Fitness.Design.Classic.Controls
{
    public delegate void SelectUserHandler(object sender, SelectUserArgs e);
}
