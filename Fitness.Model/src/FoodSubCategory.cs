/*
 * Holds a subcategory name with its own id, a parent CategoryID and an optional sort position.
 */
namespace Fitness.Model
{
    public class FoodSubCategory
    {
        public int SubCategoryID { get; set; }
        public int CategoryID { get; set; }
        public string SubCategoryName { get; set; }
        public int? SortID { get; set; }
    }
}
