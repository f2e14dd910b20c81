/*
 * Holds the calorie burn of one activity over a set number of minutes. The constructor copies the
 * activity's caption and rate and computes Energy from the current user's weight.
 */
namespace Fitness.Design.Classic
{
    public class CalorieConsumptionValue
    {
        public CalorieConsumptionValue() { }

        public CalorieConsumptionValue(Fitness.Model.CalorieConsumption calorie, int minutes)
            : this()
        {
            this.Calorie = calorie;
            this.Caption = calorie.caption;
            this.Standard = calorie.standard;
            this.Minutes = minutes;
            // The rate is scaled per 60 minutes: weight 60, 30 minutes, standard 5 gives
            // 60*30*5/60 = 150. Weight is read once here, so later weight changes do not update
            // Energy.
            this.Energy = Fitness.Module.CommonData.UserInfo.Weight * minutes * calorie.standard / 60.0;
        }

        Fitness.Model.CalorieConsumption Calorie { get; set; }

        public string Caption
        {
            get;
            private set;
        }

        public float Standard
        {
            get;
            private set;
        }

        public int Minutes
        {
            get;
            private set;
        }

        public double Energy
        {
            get;
            private set;
        }
    }
}
