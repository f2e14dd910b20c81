/*
 * Tracks a user's energy balance and daily macronutrient targets. The user-based constructor
 * derives the targets from CalorieIntake; callers set intake and consumption afterwards.
 */
using Fitness.Model;

namespace Fitness.Design.Classic
{
    public class EnergyValue
    {
        double _intakeEnergy;
        double _consumptionEnergy;
        double _energy;

        /// <summary>
        /// 摄入能量
        /// </summary>
        public double IntakeEnergy
        {
            get { return _intakeEnergy; }
            set { _intakeEnergy = value; }
        }

        /// <summary>
        /// 消耗能量
        /// </summary>
        public double ConsumptionEnergy
        {
            get { return _consumptionEnergy; }
            set { _consumptionEnergy = value; }
        }

        /// <summary>
        /// 剩余能量
        /// </summary>
        public double RemainingEnergy
        {
            get
            {
                // Computed on each read rather than stored, so it follows later changes to either
                // side; a positive value means intake exceeds consumption.
                return this.IntakeEnergy - this.ConsumptionEnergy;
            }
        }

        /// <summary>
        /// 计划能量
        /// </summary>
        public double Energy
        {
            get { return _energy; }
            set { _energy = value; }
        }

        /// <summary>
        /// 基础消耗
        /// </summary>
        public double BMR
        {
            get;
            // Only the user-based constructor assigns this; the parameterless constructor leaves
            // it at zero.
            private set;
        }

        public double Protein
        {
            get;
            set;
        }

        public double Fat
        {
            get;
            set;
        }

        public double Cho
        {
            get;
            set;
        }

        public EnergyValue()
        {

        }

        public EnergyValue(Users userinfo)
            : this()
        {
            this.Energy = userinfo.CalorieIntake;
            this.BMR = userinfo.BMR;
            // Splits intake 15/30/55 percent across protein, fat and carbohydrate, divided by 4, 9
            // and 4 energy units per gram: 2000 gives 75, about 66.7 and 275.
            this.Protein = userinfo.CalorieIntake * 0.15 / 4;
            this.Fat = userinfo.CalorieIntake * 0.3 / 9;
            this.Cho = userinfo.CalorieIntake * 0.55 / 4;
        }
    }
}
