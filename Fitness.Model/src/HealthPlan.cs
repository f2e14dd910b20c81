/*
 * Holds one user's weight plan: start, current and target weights, start and end dates, an
 * optional completion date and a numeric state. StateCaption turns the state into display text,
 * and Clone copies the plan property by property; nothing here checks that the weights, dates or
 * state agree.
 */
using System;

namespace Fitness.Model
{
    public class HealthPlan
    {
        /// <summary>
        /// Starts as the state-0 caption and keeps the last caption mapped, so an unknown state
        /// shows the previous text.
        /// </summary>
        private string _StateCaption = "未启用";
        public HealthPlan()
        {
            // A new plan has no completion date.
            this.completedate = null;
        }

        public Guid guid { get; set; }
        public string name { get; set; }
        public Guid userguid { get; set; }
        public double beginweight { get; set; }
        public double currentweight { get; set; }
        public double endweight { get; set; }
        public DateTime begindate { get; set; }
        public DateTime enddate { get; set; }
        public DateTime? completedate { get; set; }
        public bool iscomplete { get; set; }
        public string memo { get; set; }
        public DateTime createdate { get; set; }
        public bool isdelete { get; set; }
        public string backimage { get; set; }
        public string image { get; set; }
        public string tipimage { get; set; }
        public int state { get; set; }
        public string StateCaption
        {
            get
            {
                // Example: state 1 gives 进行中; if state then becomes 9, no case matches and 进行中 is
                // returned again.
                switch (state)
                {
                    case 0:
                        _StateCaption = "未启用";
                        break;
                    case 1:
                        _StateCaption = "进行中";
                        break;
                    case 2:
                        _StateCaption = "己完成";
                        break;
                    case 3:
                        _StateCaption = "己过期";
                        break;
                }
                return _StateCaption;
            }
        }

        public override string ToString()
        {
            return name;
        }

        public HealthPlan Clone()
        {
            // All 17 public settable properties are copied; _StateCaption is not, so for a state
            // outside 0 to 3 the copy shows 未启用.
            HealthPlan diary = new HealthPlan();
            diary.backimage = this.backimage;
            diary.begindate = this.begindate;
            diary.beginweight = this.beginweight;
            diary.completedate = this.completedate;
            diary.createdate = this.createdate;
            diary.currentweight = this.currentweight;
            diary.enddate = this.enddate;
            diary.endweight = this.endweight;
            diary.guid = this.guid;
            diary.image = this.image;
            diary.iscomplete = this.iscomplete;
            diary.isdelete = this.isdelete;
            diary.memo = this.memo;
            diary.name = this.name;
            diary.state = this.state;
            diary.tipimage = this.tipimage;
            diary.userguid = this.userguid;
            return diary;
        }
    }
}
