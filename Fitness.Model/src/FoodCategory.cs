/*
 * Holds a numbered category name with an optional sort position.
 */
namespace Fitness.Model
{
    public class FoodCategory
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
        public int? SortID { get; set; }
    }
}
