/*
 * Carries string values for a value-updated notification; the constructor used decides which
 * read-only properties hold values, and the rest stay null.
 */
namespace TaldeVio {

    public class ValueUpdatedEventArgs {

        /// <summary>
        /// Only the one-argument constructor sets this, so the other constructors leave NewValue
        /// null.
        /// </summary>
        private string newValue;
        /// <summary>
        /// The multi-argument constructors fill the numbered fields in order, so the four-argument
        /// form leaves newValue5 null.
        /// </summary>
        private string newValue1;
        private string newValue2;
        private string newValue3;
        private string newValue4;
        private string newValue5;

        public ValueUpdatedEventArgs(string newValue) {
            this.newValue = newValue;
        }

        public string NewValue {
            get { return this.newValue; }
        }

        /// <summary>
        /// Sets only the first two numbered values, so NewValue and NewValue3 through NewValue5
        /// read as null.
        /// </summary>
        public ValueUpdatedEventArgs(string newValue1, string newValue2) {
            this.newValue1 = newValue1;
            this.newValue2 = newValue2;
        }

        public string NewValue1 {
            get { return this.newValue1; }
        }

        public string NewValue2 {
            get { return this.newValue2; }
        }

        public ValueUpdatedEventArgs(string newValue1, string newValue2, string newValue3, string newValue4) {
            this.newValue1 = newValue1;
            this.newValue2 = newValue2;
            this.newValue3 = newValue3;
            this.newValue4 = newValue4;
        }

        public ValueUpdatedEventArgs(string newValue1, string newValue2, string newValue3, string newValue4, string newValue5) {
            this.newValue1 = newValue1;
            this.newValue2 = newValue2;
            this.newValue3 = newValue3;
            this.newValue4 = newValue4;
            this.newValue5 = newValue5;
        }

        public string NewValue3 {
            get { return this.newValue3; }
        }

        public string NewValue4 {
            get { return this.newValue4; }
        }

        /// <summary>
        /// Holds a value only after the five-argument constructor.
        /// </summary>
        public string NewValue5 {
            get { return this.newValue5; }
        }


    }

}
