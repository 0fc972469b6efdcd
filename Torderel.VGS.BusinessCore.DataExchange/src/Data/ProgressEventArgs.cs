namespace Torderel.VGS.BusinessCore.DataExchange.Data
{
    using System;

    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The maximum is set first so that the setter of ActualValue can compare against it.
        /// </summary>
        public ProgressEventArgs(int actualValue, int maximum)
        {
            MaximumValue = maximum;
            ActualValue = actualValue;
        }

        /// <summary>
        /// Lowering the maximum clamps the current value, so ActualValue never exceeds
        /// MaximumValue.
        /// </summary>
        public int MaximumValue
        {
            get
            {
                return maximumValue;
            }
            set
            {
                if (ActualValue > value)
                {
                    ActualValue = value;
                }
                maximumValue = value;
            }
        }
        
        /// <summary>
        /// A value above the maximum raises the maximum instead of being clamped.
        /// </summary>
        public int ActualValue
        {
            get
            {
                return actualValue;
            }
            set
            {
                if (value > MaximumValue)
                {
                    MaximumValue = value;
                }
                actualValue = value;
            }
        }

        private int maximumValue;
        private int actualValue;
    }
}
