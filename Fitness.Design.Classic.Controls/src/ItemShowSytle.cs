/*
 * Chooses whether an item shows as text, an image, or both.
 */
namespace Fitness.Design.Classic.Controls
{
    public enum ItemShowSytle
    {
        Text = 0,
        Image = 1,
        TextAndImage = 2
    }
}
