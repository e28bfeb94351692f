/*
 * Holds a routing table decoded from bit-level messages: a route preference enum and a sorted list
 * of routes. Each route carries destination and source addresses with masks, exit interface and
 * tunnel references, a next hop, a metric and a route type. The outer decodeFields stores the
 * preference directly and hands the routes field to decodeListField, which fills a RoutesList.
 * RoutesList.decodeFields in turn creates Route elements by class name at a given index, and each
 * Route decodes its own fields one ID at a time. At the table and list levels a get-ref-object
 * message returns the result of decodeGetRefObjectMessage instead of storing anything.
 * getNumberOfRoutes counts decoded routes of chosen types, and the ToString methods nest, printing
 * the routes in parentheses, one route per line.
 */
using System;
using System.Text;

using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	
	/// <summary>
	/// Field IDs 0 and 1 below select which member decodeFields fills.
	/// </summary>
	public class RoutingTable:DataObject
	{
		public const int ID_ROUTE_PREFERENCE = 0;
		public const int ID_ROUTES = 1;
		private const long serialVersionUID = 1L;

        /// <summary> Enum </summary>
		public data.enums.RoutePreferenceEnum routePreference;
		
		/// <summary> Sequence of Route </summary>
		public RoutesList routes;
		
		/// <summary> Constructor </summary>
		public RoutingTable()
		{
		    // Both members stay null until decodeFields sees their field ID, and ToString and
		    // getNumberOfRoutes treat null as absent.
		    this.routePreference = null;
		    this.routes = null;
		}
		
		/// <summary> Constructor with index </summary>
		public RoutingTable(int index):base(index)
		{
		    // Gives the same initial state as the parameterless constructor, with the index handed
		    // to the DataObject base constructor.
		    this.routePreference = null;
		    this.routes = null;
		}
		
		/// <summary> Decodes field from the binary representation </summary>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				// Any ID other than ID_ROUTE_PREFERENCE or ID_ROUTES reaches the default branch
				// and raises a DECODING_ERROR.
				switch (field.getIntValue())
				{
					
					case ID_ROUTE_PREFERENCE: 
						// The enum decoder is given the enum's class name, and its result is cast
						// back to RoutePreferenceEnum.
						routePreference = (global::data.enums.RoutePreferenceEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.RoutePreferenceEnum)).getName());
						break;
					
					case ID_ROUTES: 
						if (message.isGetRefObject())
						{
							// For a get-ref-object message the existing routes list, possibly
							// null, is passed on and the result is returned without touching
							// routes.
							return decodeGetRefObjectMessage(data, routes);
						}
						else
						{
							// The current list and the class name of RoutesList are passed in, and
							// whatever decodeListField returns replaces routes.
							routes = (RoutesList) decodeListField(field, data, message, routes, java.lang.Class.FromType(typeof(RoutingTable.RoutesList)).getName());
							break;
						}
					
					default: 
						TraceLogger.LogWarning("Unknwon field: "+ field);
						throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
					
				}
			}
			catch (global::data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				// The readable field name is logged before the error is converted to a
				// DECODING_ERROR; a CreateObjectException below maps to IMPLEMENTATION_ERROR
				// instead.
				TraceLogger.LogWarning("Field: "+ getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException ex)
			{
				TraceLogger.LogException(ex);
				throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
			}
			
			// Null is the result of every successful decode except the get-ref-object branch.
			return null;
		}
		
		/// <summary> Gets number of routes with specified types </summary>
		public virtual int getNumberOfRoutes(int[] types)
		{
			// Returns 0 when routes is null, types is null or types is empty. Otherwise, for every
			// non-null route with a non-null type, it adds one for each entry of types that the
			// route type equals.
			int result = 0;
			if (routes != null)
			{
				if (types != null)
				{
					if (types.Length > 0)
					{
						// Copies the list values into a new array, so the loop works on a snapshot
						// of the entries present at this moment.
						RoutingTable.Route[] twArray = (RoutingTable.Route[]) routes.values().toArray(new RoutingTable.Route[0]);
						for (int i = 0; i < twArray.Length; i++)
						{
							if (twArray[i] != null)
							{
								data.enums.RouteTypeEnum tempRouteType = twArray[i].getRouteType();
								if (tempRouteType != null)
								{
									// Every matching entry counts, so if types holds the same code
									// twice a matching route is counted twice; e.g. types {1, 1}
									// with two routes of type 1 gives 4.
									for (int j = 0; j < types.Length; j++)
									{
										// The RouteTypeEnum is compared with a plain int code
										// through its own equals method.
										if (tempRouteType.equals(types[j]))
										{
											result++;
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary> Gets route preference </summary>
		public virtual data.enums.RoutePreferenceEnum getRoutePreference()
		{
			return routePreference;
		}
		
		/// <summary> Gets routes </summary>
		public virtual RoutesList getRoutes()
		{
			return routes;
		}

		/// <summary> Returns a String representation of this object </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("Index: ");
			sb.Append(getIndex());
			
			// The index is printed first; the preference and the routes are printed only when they
			// have been decoded.
			if (routePreference != null)
			{
				sb.Append(", RoutePreference: ");
				sb.Append(routePreference.ToString());
			}
			if (routes != null)
			{
				// Routes are wrapped in parentheses, and RoutesList.ToString separates individual
				// routes with newlines.
				sb.Append(", Routes: (");
				sb.Append(routes.ToString());
				sb.Append(")");
			}
			
			return sb.ToString();
		}
		/// <summary>
		/// One route entry in the list; all nine members start null and decodeFields fills them one
		/// field ID at a time.
		/// </summary>
		public class Route:DataObject
		{

            ///<summary> ID of the destination list element in data object list </summary>
            public const int ID_DESTINATION_ADDRESSES = 0;
            
            /// <summary> ID of the subnet mask list element in data object list </summary>
            public const int ID_SUBNET_MASK = 1;
            
            /// <summary> ID of the exit interface list element in data object list </summary>
            public const int ID_EXIT_INTERFACE = 2;
            
            /// <summary> ID of the tunnel list element in data object list </summary>
            public const int ID_TUNNEL = 3;
            
            /// <summary> ID of the next hop list element in data object list </summary>
            public const int ID_NEXT_HOP = 4;
            
            /// <summary> ID of the metric list element in data object list </summary>
            public const int ID_METRIC = 5;
            
            /// <summary> ID of the route type list element in data object list </summary>
            public const int ID_ROUTE_TYPE = 6;
            
            /// <summary> ID of the source addresses list element in data object list </summary>
            public const int ID_SOURCE_ADDRESSES = 7;
            
            /// <summary> ID of the source mask list element in data object list </summary>
            public const int ID_SOURCE_MASK = 8;
            
            /// <summary> Generated serial field </summary>
            private const long serialVersionUID = 1L;



            /// <summary> Destination address </summary>
            public data.basictypes.IPAddress destinationAddresses;

            /// <summary> Subnet mask </summary>
            public data.basictypes.IPAddress subnetMask;

            /// <summary> Exit interface </summary>
            public Identifier exitInterface;

            /// <summary> Tunnel </summary>
            public Identifier tunnel;

            /// <summary> Next hop </summary>
            public data.basictypes.IPAddress nextHop;

            /// <summary> Metric </summary>
            public data.basictypes.Cardinal metric;

            /// <summary> Enum </summary>
            public data.enums.RouteTypeEnum routeType;

            /// <summary> Source addresses </summary>
            public data.basictypes.IPAddress sourceAddresses;

            /// <summary> Source mask </summary>
            public data.basictypes.IPAddress sourceMask;

            /// <summary> Constructor </summary>
            public Route()
            {
                // Every member is set to null, so ToString can skip undecoded fields and the
                // getters return null for them.
                this.destinationAddresses = null;
                this.subnetMask = null;
                this.exitInterface = null;
                this.tunnel = null;
                this.nextHop = null;
                this.metric = null;
                this.routeType = null;
                this.sourceAddresses = null;
                this.sourceMask = null;
            }

            /// <summary> Constructor with index </summary>
            public Route(int index):base(index)
            {
                // These are the same nulls as in the parameterless constructor, with the index
                // passed to the DataObject base constructor.
                this.destinationAddresses = null;
                this.subnetMask = null;
                this.exitInterface = null;
                this.tunnel = null;
                this.nextHop = null;
                this.metric = null;
                this.routeType = null;
                this.sourceAddresses = null;
                this.sourceMask = null;
            }

            /// <summary> Decodes field from the binary representation </summary>
            public override DataObjectInterface decodeFields(BitArray data,
                data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
            {
                try
                {
                    // IDs 0 to 8 follow the ID_ constants. Addresses, masks and the next hop use
                    // the IP address decoder, the exit interface and tunnel use the reference
                    // decoder, the metric uses the Cardinal decoder and the route type uses the
                    // enum decoder.
                    switch (field.getIntValue())
                    {

                        case ID_DESTINATION_ADDRESSES:
                            destinationAddresses = decodeIPAddressField(field, data, message);
                            break;

                        case ID_SUBNET_MASK:
                            subnetMask = decodeIPAddressField(field, data, message);
                            break;

                        case ID_EXIT_INTERFACE:
                            // The exit interface and tunnel are stored as Identifier references
                            // rather than as the referenced objects.
                            exitInterface = decodeRefField(field, data, message);
                            break;

                        case ID_TUNNEL:
                            tunnel = decodeRefField(field, data, message);
                            break;

                        case ID_NEXT_HOP:
                            nextHop = decodeIPAddressField(field, data, message);
                            break;

                        case ID_METRIC:
                            metric = decodeCardinalField(field, data, message);
                            break;

                        case ID_ROUTE_TYPE:
                            // The route type decoded here is what getNumberOfRoutes later compares
                            // against the requested type codes.
                            routeType = (global::data.enums.RouteTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.RouteTypeEnum)).getName());
                            break;

                        case ID_SOURCE_ADDRESSES:
                            sourceAddresses = decodeIPAddressField(field, data, message);
                            break;

                        case ID_SOURCE_MASK:
                            sourceMask = decodeIPAddressField(field, data, message);
                            break;

                        default:
                            // An unknown route field ID is logged and rejected the same way as in
                            // the table's own decoder.
                            TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);

                    }
                }
                catch (global::data.basictypes.MessageFormatException e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException ex)
                {
                    TraceLogger.LogException(ex);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }

                // Unlike the table, a Route has no get-ref-object branch, so every successful
                // decode returns null.
                return null;
            }

            /// <summary> Gets destination addresses </summary>
            public virtual data.basictypes.IPAddress getDestinationAddresses()
            {
                return destinationAddresses;
            }

            /// <summary> Gets subnet mask </summary>
            public virtual data.basictypes.IPAddress getSubnetMask()
            {
                return subnetMask;
            }

            /// <summary> Gets exit interface </summary>
            public virtual Identifier getExitInterface()
            {
                return exitInterface;
            }

            /// <summary> Gets tunnel </summary>
            public virtual Identifier getTunnel()
            {
                return tunnel;
            }

            /// <summary> Gets next hop </summary>
            public virtual data.basictypes.IPAddress getNextHop()
            {
                return nextHop;
            }

            /// <summary> Gets metric </summary>
            public virtual data.basictypes.Cardinal getMetric()
            {
                return metric;
            }

            /// <summary> Gets route type </summary>
            public virtual data.enums.RouteTypeEnum getRouteType()
            {
                return routeType;
            }

            /// <summary> Gets source addresses </summary>
            public virtual data.basictypes.IPAddress getSourceAddresses()
            {
                return sourceAddresses;
            }

            /// <summary> Gets source mask </summary>
            public virtual data.basictypes.IPAddress getSourceMask()
            {
                return sourceMask;
            }

            /// <summary> Returns a String representation of this object </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("Index: ");
                sb.Append(getIndex());

                if (destinationAddresses != null)
                {
                    sb.Append(", DestinationAddresses: ");
                    sb.Append(destinationAddresses.ToString());
                }
                if (subnetMask != null)
                {
                    sb.Append(", SubnetMask: ");
                    sb.Append(subnetMask.ToString());
                }
                if (exitInterface != null)
                {
                    sb.Append(", ExitInterface: ");
                    sb.Append(exitInterface.ToString());
                }
                if (tunnel != null)
                {
                    sb.Append(", Tunnel: ");
                    sb.Append(tunnel.ToString());
                }
                if (nextHop != null)
                {
                    sb.Append(", NextHop: ");
                    sb.Append(nextHop.ToString());
                }
                if (metric != null)
                {
                    sb.Append(", Metric: ");
                    sb.Append(metric.ToString());
                }
                if (routeType != null)
                {
                    sb.Append(", RouteType: ");
                    sb.Append(routeType.ToString());
                }
                if (sourceAddresses != null)
                {
                    sb.Append(", SourceAddresses: ");
                    sb.Append(sourceAddresses.ToString());
                }
                if (sourceMask != null)
                {
                    sb.Append(", SourceMask: ");
                    sb.Append(sourceMask.ToString());
                }

                return sb.ToString();
            }
		}


        /// <summary> Class representing a list of routes </summary>
        public class RoutesList : SortedDataObjectList
        {
            private const long serialVersionUID = 1181934739063970614L;

            /// <summary>
            /// The Cardinal argument here is an element index rather than a field ID.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data,
                data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        // A get-ref-object message is answered for the element at that index, and
                        // its result is returned directly.
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    else
                    {
                        // Otherwise the element at the index is decoded as a RoutingTable.Route,
                        // created from its class name, and the method then returns null.
                        decodeListField(data, message, java.lang.Class.FromType(typeof(RoutingTable.Route)).getName(), index.getIntValue());
                    }
                }
                catch (global::data.basictypes.MessageFormatException e)
                {
                    TraceLogger.LogException(e);
                    // The warning reports the index, since there is no field name to look up at
                    // list level.
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException ex)
                {
                    TraceLogger.LogException(ex);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }

                return null;
            }

            /// <summary> Gets element from list by key </summary>
            public virtual Route getElement(int key)
            {
                // The stored element is cast to Route; the key is the same index that decodeFields
                // uses.
                return (Route)base.get(key);
            }

            /// <summary> Returns a String representation of this object </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();

                // An empty list yields an empty string; otherwise the routes are joined with
                // newlines, e.g. two routes give two lines.
                if (!this.isEmpty())
                {
                    Object[] entries = this.values().toArray();
                    for (int i = 0; i < entries.Length; i++)
                    {
                        // Each entry is cast to Route, the class that decodeFields creates
                        // elements from.
                        sb.Append(((Route)entries[i]).ToString());
                        // The separator goes only between entries and never after the last one.
                        if (i < entries.Length - 1)
                        {
                            sb.Append("\n");
                        }
                    }
                }

                return sb.ToString();
            }
        }
	}
}
