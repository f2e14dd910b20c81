/*
 * Scales a food's per-100 nutrient values to a given weight and totals its energy.
 */
using Fitness.Model;

namespace Fitness.Design.Classic
{
    public class FoodEnergy
    {
        public string FoodName { get; private set; }
        public double Weight { get; private set; }
        FoodDetail Food { get; set; }

        public double Energy { get; private set; }
        public double Protein { get; private set; }
        public double Fat { get; private set; }
        public double Cho { get; private set; }

        /// <summary>
        /// Private, so every instance is built with a weight and food.
        /// </summary>
        private FoodEnergy() { }

        public FoodEnergy(double weight, FoodDetail food)
            : this()
        {
            this.Food = food;
            this.FoodName = food.FoodName;
            this.Weight = weight;
            // Protein 10, fat 5, carbohydrate 20 per 100 gives 40+45+80 = 165; weight 200 doubles
            // that to 330.
            this.Energy = this.Weight * (this.Food.PROTEIN * 4d + this.Food.FAT * 9d + this.Food.CHO * 4d) / 100.0;
            this.Protein = this.Weight * (this.Food.PROTEIN / 100.0);
            this.Fat = this.Weight * (this.Food.FAT / 100.0);
            this.Cho = this.Weight * (this.Food.CHO / 100.0);
        }
    }
}
