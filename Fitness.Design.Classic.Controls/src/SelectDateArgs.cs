/*
 * Carries one chosen date. The parameterless constructor is private, so the date can only be set
 * through the public constructor and is read-only afterwards.
 */
using System;

namespace Fitness.Design.Classic.Controls
{
    public class SelectDateArgs
    {
        public DateTime SelectedDate
        {
            get;
            private set;
        }

        private SelectDateArgs()
        {
        }

        public SelectDateArgs(DateTime date) : this()
        {
            SelectedDate = date;
        }

    }
}
