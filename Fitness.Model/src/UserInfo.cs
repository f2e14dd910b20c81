/*
 * Holds a personal profile keyed by two Guids: contact details, family dates, daily meal and drink
 * habits, health notes and other free-text answers. Every member is a plain pass-through property
 * with no validation or computed value, so any value, null included, is stored and returned as
 * given. The class is marked Serializable, so its private fields make up its serialized form.
 */
using System;

namespace Fitness.Model
{
    /// <summary>
    /// 用户档案信息
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// Leaves strings null, numbers zero and both dates at DateTime.MinValue until a caller
        /// sets them.
        /// </summary>
        public UserInfo()
        { }

        /// <summary>
        /// Serializable formatters record these field names, so renaming a field changes the
        /// serialized form.
        /// </summary>
        private Guid _id;
        private Guid _userID;
        private string _name;
        private int _gender;
        private int _age;
        private DateTime _birthday;
        private string _telephone;
        private string _mobilephone;
        private string _email;
        private string _address;
        private string _postcode;
        private string _company;
        private string _occupation;
        private string _workingtime;
        private string _contacttime;
        private string _spouse;
        private DateTime _anniversary;
        private string _childreninfo;
        private string _diet;
        private string _firstmeal;
        private string _breakfast;
        private string _morningsnacks;
        private string _lunch;
        private string _aftersnacks;
        private string _dinner;
        private string _latesnacks;
        private string _coffee;
        private string _milk;
        private string _sugar;
        private string _beverages;
        private string _alcohol;
        private string _smoking;
        private string _healthproblems;
        private string _medications;
        private string _hungrytime;
        private string _tiredtime;
        private string _exercise;
        private string _wrinkles;
        private string _phytosomemethod;


        /// <summary>
        /// ID and UserID are separate Guids; nothing here links them or checks one against the
        /// other.
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public Guid UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gender is a string here, unlike Users.Gender, which is an int whose code treats 1 and 0
        /// as the two cases.
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// Age is stored on its own and is not worked out from Birthday, so the two can disagree
        /// unless callers keep them in step.
        /// </summary>
        public int Age
        {
            get { return _age; }
            set { _age = value; }
        }

        /// <summary>
        /// An unset Birthday is DateTime.MinValue, not null, since DateTime is a value type;
        /// callers must test for that value to detect a missing date.
        /// </summary>
        public DateTime Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// Phone numbers and Postcode are strings, so leading zeros and separators are kept as
        /// typed.
        /// </summary>
        public string TelePhone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }

        public string MobilePhone
        {
            get { return _mobilephone; }
            set { _mobilephone = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string Postcode
        {
            get { return _postcode; }
            set { _postcode = value; }
        }

        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        public string Occupation
        {
            get { return _occupation; }
            set { _occupation = value; }
        }

        /// <summary>
        /// Working and contact times are free text, not TimeSpan or DateTime values, so no parsing
        /// or range check happens here.
        /// </summary>
        public string WorkingTime
        {
            get { return _workingtime; }
            set { _workingtime = value; }
        }

        public string ContactTime
        {
            get { return _contacttime; }
            set { _contacttime = value; }
        }

        public string Spouse
        {
            get { return _spouse; }
            set { _spouse = value; }
        }

        /// <summary>
        /// Anniversary follows the same rule as Birthday: unset means DateTime.MinValue.
        /// </summary>
        public DateTime Anniversary
        {
            get { return _anniversary; }
            set { _anniversary = value; }
        }

        public string ChildrenInfo
        {
            get { return _childreninfo; }
            set { _childreninfo = value; }
        }

        /// <summary>
        /// From Diet down to LateSnacks, each meal answer is a separate free-text string; nothing
        /// links them.
        /// </summary>
        public string Diet
        {
            get { return _diet; }
            set { _diet = value; }
        }

        public string FirstMeal
        {
            get { return _firstmeal; }
            set { _firstmeal = value; }
        }

        public string Breakfast
        {
            get { return _breakfast; }
            set { _breakfast = value; }
        }

        public string MorningSnacks
        {
            get { return _morningsnacks; }
            set { _morningsnacks = value; }
        }

        public string Lunch
        {
            get { return _lunch; }
            set { _lunch = value; }
        }

        public string AfterSnacks
        {
            get { return _aftersnacks; }
            set { _aftersnacks = value; }
        }

        public string Dinner
        {
            get { return _dinner; }
            set { _dinner = value; }
        }

        public string LateSnacks
        {
            get { return _latesnacks; }
            set { _latesnacks = value; }
        }

        /// <summary>
        /// Coffee through Smoking are also free text, so an amount, a yes or no, or an empty answer
        /// are all accepted alike.
        /// </summary>
        public string Coffee
        {
            get { return _coffee; }
            set { _coffee = value; }
        }

        public string Milk
        {
            get { return _milk; }
            set { _milk = value; }
        }

        public string Sugar
        {
            get { return _sugar; }
            set { _sugar = value; }
        }

        public string Beverages
        {
            get { return _beverages; }
            set { _beverages = value; }
        }

        public string Alcohol
        {
            get { return _alcohol; }
            set { _alcohol = value; }
        }

        public string Smoking
        {
            get { return _smoking; }
            set { _smoking = value; }
        }

        public string HealthProblems
        {
            get { return _healthproblems; }
            set { _healthproblems = value; }
        }

        public string Medications
        {
            get { return _medications; }
            set { _medications = value; }
        }

        /// <summary>
        /// HungryTime and TiredTime are strings like the other time fields and are never parsed
        /// here.
        /// </summary>
        public string HungryTime
        {
            get { return _hungrytime; }
            set { _hungrytime = value; }
        }


        public string TiredTime
        {
            get { return _tiredtime; }
            set { _tiredtime = value; }
        }

        public string Exercise
        {
            get { return _exercise; }
            set { _exercise = value; }
        }

        public string Wrinkles
        {
            get { return _wrinkles; }
            set { _wrinkles = value; }
        }
        /// <summary>
        /// Like every other member, it is stored exactly as assigned.
        /// </summary>
        public string PhytosomeMethod
        {
            get { return _phytosomemethod; }
            set { _phytosomemethod = value; }
        }
    }
}
