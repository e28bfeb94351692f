/*
 * Describes one real-time statistic by its type, its target kind and a name, and carries a numeric
 * reading in Value. The two nested enums list the statistic types and target kinds. Equality
 * compares type, target and name but leaves Value out, so two readings of the same statistic with
 * different values count as equal.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class RealtimeStatistic : System.IEquatable<RealtimeStatistic>
    {
        #region Public Enumerations

        public enum StatisticTarget
        {
            CSR,
            HuntGroup,
            Trunk,
            Switch,
            System
        };

        public enum StatisticType
        {
            ASA,
            GOS,
            TotalCalls
        };

        #endregion

        #region Private variables

        private StatisticType type;
        private StatisticTarget target;
        private string name;
        private double value;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Declared because the three-argument constructor removes the implicit one, and
        /// XmlSerializer needs a public parameterless constructor to create instances.
        /// </summary>
        public RealtimeStatistic()
        {}

        public RealtimeStatistic(StatisticType type, StatisticTarget target, string name)
        {
            this.type = type;
            this.target = target;
            this.name = name;
        }

        #endregion 

        #region Public properties

        public StatisticType Type
        {
            get
            {
                return this.type;
            }

            set
            {
                this.type = value;
            }
        }

        public StatisticTarget Target
        {
            get
            {
                return this.target;
            }

            set
            {
                this.target = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        public double Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

        #endregion

        #region Overridden members

        /// <summary>
        /// Returns false for null. Names are compared with ==, which is ordinal and case-sensitive,
        /// and two null names count as equal. List&lt;T&gt;.Contains, IndexOf and Remove call this
        /// method through IEquatable.
        /// </summary>
        public bool Equals(RealtimeStatistic statistic)
        {
            return (statistic != null && this.Type == statistic.Type && this.Target == statistic.Target && this.Name == statistic.Name);
        }

        #endregion
    }
}
