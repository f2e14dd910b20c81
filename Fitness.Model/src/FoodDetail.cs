/*
 * Holds one food's composition record: ids, name, pinyin and food codes, one double per nutrient
 * and a producing area; ToString returns only FoodName.
 */
namespace Fitness.Model
{
    public class FoodDetail
    {
        public int FoodID { get; set; }
        /// <summary>
        /// Same name and type as FoodSubCategory.SubCategoryID; nothing in this class checks the
        /// value.
        /// </summary>
        public int SubCategoryID { get; set; }
        public string FoodName { get; set; }
        public string PinyinCode { get; set; }
        public string FoodCode { get; set; }
        public double SYBFS { get; set; }
        public double WATER { get; set; }
        /// <summary>
        /// Energy is held twice, in kcal and in kJ, as independent fields; setting one leaves the
        /// other unchanged.
        /// </summary>
        public double ENERGY_KCAL { get; set; }
        public double ENERGY_KJ { get; set; }
        public double PROTEIN { get; set; }
        public double FAT { get; set; }
        public double CHO { get; set; }
        public double DIETARY_FIBER { get; set; }
        public double CHOLESTEROL { get; set; }
        public double ASH { get; set; }
        public double VITAMIN_A { get; set; }
        public double CAROTENE { get; set; }
        public double RETINOL { get; set; }
        public double THIAMIN { get; set; }
        public double RIBOFLAVIN { get; set; }
        public double NIACIN { get; set; }
        public double VITAMIN_C { get; set; }
        public double VITAMIN_E { get; set; }
        /// <summary>
        /// Mineral values are plain doubles with no unit stored beside them, so callers must know
        /// the unit used when the record was filled.
        /// </summary>
        public double CA { get; set; }
        public double P { get; set; }
        public double K { get; set; }
        public double NA { get; set; }
        public double MG { get; set; }
        public double FE { get; set; }
        public double ZN { get; set; }
        public double SE { get; set; }
        public double CU { get; set; }
        public double MN { get; set; }
        public string ProducingArea { get; set; }

        public override string ToString()
        {
            return FoodName;
        }
    }
}
