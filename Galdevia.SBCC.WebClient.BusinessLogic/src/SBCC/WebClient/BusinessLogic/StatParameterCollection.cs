using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Core;
using System;
using System.Collections.Generic;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Parameters are keyed by their ParameterName, so a name holds at most one parameter.
    /// </summary>
    public class StatParameterCollection : Dictionary<string, StatParameter>, ICloneable
    {
        #region Constructors
        public StatParameterCollection(IEnumerable<StatParameter> parameters)
        {
            foreach (StatParameter p in parameters)
            {
                // When names repeat, the first parameter with that name wins and later ones are
                // dropped, because Add would throw on a duplicate key.
                if (!this.ContainsKey(p.ParameterName))
                {
                    this.Add(p.ParameterName, p);
                }
            }
        }

        public StatParameterCollection()
        { 
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Attempts to find a statistic parameter with the provided name.
        /// </summary>
        /// <param name="name">The name of the parameter to find</param>
        /// <returns>Returns a statistic parameter with the provided name or null</returns>
        public StatParameter Find(string name)
        {
            if (this.ContainsKey(name))
            {
                return this[name];
            }

            return null;
        }

        /// <summary>
        /// Sets a statistic parameter in the collection or replaces the existing one
        /// </summary>
        /// <param name="parameter">The Statistic Parameter</param>
        public void Set(StatParameter parameter)
        {
            // A parameter whose name already exists replaces the old one, so Set never throws on a
            // duplicate name.
            if (this.ContainsKey(parameter.ParameterName))
            {
                this[parameter.ParameterName] = parameter;
            }
            else
            {
                this.Add(parameter.ParameterName, parameter);
            }
        }

        /// <summary>
        /// Implements <see cref="ICloneable.Clone"/> and returns a deep copy of this object
        /// </summary>
        /// <returns>Returns deep clone of this object</returns>
        public object Clone()
        {
            StatParameterCollection parameters = new StatParameterCollection();
            foreach (var element in this.Values)
            {
                // Each parameter is copied on its own through the serializer, so the clone shares
                // no parameter objects with this collection.
                var result = ObjectContractSerializer<StatParameter>.DeepClone(element);
                if (result != null)
                {
                    // The clone is keyed by the copy's own ParameterName and not by the original
                    // key.
                    parameters.Add(result.ParameterName, result);
                }
                else
                {
                    // If any copy comes back null the whole clone fails, so a partly filled
                    // collection is never returned.
                    throw new ApplicationException("Unable to deep clone");
                }
            }

            return parameters;
        }

        /// <summary>
        /// Returns a deep copy of this instance as <see cref="StatParameterCollection"/>
        /// </summary>
        /// <returns>Returns deep clone of this object</returns>
        public StatParameterCollection DeepClone()
        {
            return (StatParameterCollection)this.Clone();
        }
        #endregion Methods
    }
}
