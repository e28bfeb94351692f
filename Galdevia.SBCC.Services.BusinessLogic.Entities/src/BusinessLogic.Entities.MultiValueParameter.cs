/*
 * Pairs an integer id with a string target value as plain read-write properties, serializable as
 * binary or XML; an instance that is never set holds 0 and null.
 */
using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class MultiValueParameter
    {
        private int id;
        private string targetValue;

        public int Id { get { return id; } set { id = value; } }
        public string TargetValue { get { return targetValue; } set { targetValue = value; } }
    }
}
