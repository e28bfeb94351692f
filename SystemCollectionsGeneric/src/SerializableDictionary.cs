using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System;

namespace System.Collections.Generic
{
	/// <summary>
	/// Represents a dictionary that can be serialized.
	/// </summary>
	/// <typeparam name="TKey">Dictionary key.</typeparam>
	/// <typeparam name="TValue">Dictionary value.</typeparam>

	[XmlRoot( "dictionary" )]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
	{
		private getTypeHelper _ahelper;
        public getTypeHelper TypeHelper
        {
            get { return _ahelper; }
            set { _ahelper = value; }
        }

        private string _items_name = "Items";
        private string _item_name = "Item";
        private string _key_name = "Key";
        private string _value_name = "Value";
		private string _key_type_name = "KeyType";
		private string _value_type_name = "ValueType";
        private bool _output_type_names = true;
        public string item_name { get => _item_name; set => _item_name = value; }
        public string key_name { get => _key_name; set => _key_name = value; }
        public string value_name { get => _value_name; set => _value_name = value; }


		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/>
		/// class with the default initial capacity.
		/// </summary>
		public SerializableDictionary()
			: base()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/>
		/// class with the entries copied from the specified dictionary.
		/// </summary>
        /// <param name="dictionary">
        /// The dictionary whose entries are copied to the new dictionary.
        /// </param>
        public SerializableDictionary(IDictionary<TKey, TValue> dictionary)
			: base(dictionary)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/> class
		/// using the specified comparer.
		/// </summary>
		/// <param name="comparer">
		/// The <see cref="IEqualityComparer{T}"/> implementation to use when comparing keys.
		/// </param>
		public SerializableDictionary( IEqualityComparer<TKey> comparer )
			: base( comparer )
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/>
		/// class with the specified initial capacity.
		/// </summary>
		/// <param name="capacity">
		/// The initial number of entries that this dictionary can contain.
		/// </param>
		public SerializableDictionary( int capacity )
			: base( capacity )
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/> class with
		/// serialized data.
		/// </summary>
		/// <param name="info">
		/// A <see cref="SerializationInfo"/> containing the information required to serialize the
		/// <see cref="SerializableDictionary{TKey,TValue}"/>.
		/// </param>
		/// <param name="context">
		/// A <see cref="StreamingContext"/> structure containing the source and destination of the
		/// serialized stream associated with the <see cref="SerializableDictionary{TKey,TValue}"/>.
		/// </param>
		protected SerializableDictionary( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SerializableDictionary{TKey,TValue}"/> class
		/// with the entries copied from the specified dictionary, using the specified comparer.
		/// </summary>
		/// <param name="dictionary">
		/// The dictionary whose entries are copied to the new dictionary.
		/// </param>
		/// <param name="comparer">
		/// The <see cref="IEqualityComparer{T}"/> implementation to use when comparing keys.
		/// </param>
		public SerializableDictionary( IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer )
			: base( dictionary, comparer )
		{ }

		public SerializableDictionary( int capacity, IEqualityComparer<TKey> comparer )
			: base( capacity, comparer )
		{ }


		#endregion
		#region IXmlSerializable Members

		/// <summary>
		/// This method is reserved and should not be used. When implementing the
		/// <see cref="IXmlSerializable"/> interface, you should return <b>null</b> (<b>Nothing</b> in
		/// Visual Basic) from this method, and instead, if specifying a custom schema is required,
		/// apply the <see cref="XmlSchemaProviderAttribute"/> to the class.
		/// </summary>
		/// <returns><see cref="XmlSchema">System.Xml.Schema.XmlSchema</see></returns>
		public XmlSchema GetSchema()
		{
			return ( null );
		}

		/// <summary>
		/// Deserializes an object from Xml.
		/// </summary>
		/// <param name="reader">
		/// <see cref="XmlReader">System.Xml.XmlReader</see> containing the Xml stream
		/// </param>
		public void ReadXml( XmlReader reader )
		{

			XmlSerializer keySerializer = null;
			XmlSerializer valueSerializer = null;

			// IsEmptyElement has to be read before Read(), because Read() moves past the start
			// tag. An empty root element has no items, so after it is consumed the method returns
			// with nothing added.
			bool wasEmpty = reader.IsEmptyElement;

			reader.Read();

			if ( wasEmpty )
				return;

			bool itemsEmpty = false;
			if ( reader.NodeType != XmlNodeType.None )
			{
				// Steps into the items wrapper that WriteXml writes, so the loop below starts on
				// the first item element.
				itemsEmpty = reader.MoveToContent() == XmlNodeType.Element && reader.IsEmptyElement;
				reader.ReadStartElement();
			}
			if ( reader.NodeType != XmlNodeType.None )
			{



				// Each pass consumes exactly one item element. The loop stops at the end tag of
				// the items wrapper, and the ReadEndElement after it consumes that tag.
				while ( reader.NodeType != XmlNodeType.EndElement )
				{

					reader.ReadStartElement( item_name );

					TKey key = default( TKey );
					TValue value = default( TValue );

					// The type name elements are optional and appear only when type names were
					// written. If they are absent, the declared TKey or TValue is used. The
					// comparison ignores case, but ReadElementString still needs the exact name.
					if ( reader.Name.Equals( this._key_type_name, StringComparison.InvariantCultureIgnoreCase ) )
					{
						var type_name = reader.ReadElementString( this._key_type_name );
						// Type.GetType returns null for a name it cannot resolve. In that case the
						// TypeHelper delegate gets a chance to resolve it.
						var typeFound = Type.GetType( type_name );
						if ( typeFound == null )
						{
							typeFound = this.DictionaryGetType( type_name );
						}
						// ItemType keeps the stored type only when TKey is assignable from it. An
						// unrelated stored type falls back to TKey, so the cast in ReadItem sees
						// either the declared type or a subtype.
						keySerializer = new XmlSerializer( ItemType( typeFound, typeof( TKey ) ) );
					}
					else
					{
						keySerializer = new XmlSerializer( typeof( TKey ) );
					}
					if ( reader.Name.Equals( this._value_type_name, StringComparison.InvariantCultureIgnoreCase ) )
					{
						var type_name = reader.ReadElementString( this._value_type_name );
						var typeFound = Type.GetType( type_name );
						if ( typeFound == null )
						{
							typeFound = this.DictionaryGetType( type_name );
						}
						// Values are resolved the same way as keys. A value saved as a subclass of
						// TValue is read back as that subclass.
						valueSerializer = new XmlSerializer( ItemType( typeFound, typeof( TValue ) ) );
					}
					else
					{
						valueSerializer = new XmlSerializer( typeof( TValue ) );
					}


					// If the key or value cannot be read, the item is not added. Add throws on a
					// null key or on a key that is already present, and that exception leaves
					// ReadXml.
					bool itemRead = false;
					try { itemRead = this.ReadItem( reader, keySerializer, valueSerializer, out key, out value ); }
					catch { };
					if ( itemRead )
						this.Add( key, value );

					reader.ReadEndElement();
					// Skips whitespace and comments between items, including the "Write element
					// failed" comment that WriteXml can emit.
					reader.MoveToContent();
				}
				reader.ReadEndElement();
				// After a non-empty items element the dictionary's own end tag is read too, where
				// there is one: a store file written by SaveDictionary has the items as its root.
				if ( !itemsEmpty && reader.MoveToContent() == XmlNodeType.EndElement )
					reader.ReadEndElement();
			}
		}

		/// <summary>
		/// Keeps typeFound only when it is declaredType or derives from it. A null typeFound gives
		/// declaredType.
		/// </summary>
		private static Type ItemType( Type typeFound, Type declaredType )
		{
			if ( typeFound == null || !declaredType.IsAssignableFrom( typeFound ) )
				return declaredType;
			return typeFound;
		}

		public Type DictionaryGetType( string valueType )
		{
			Type typeFound = Type.GetType( valueType );
            // When a helper is set, its out value replaces the Type.GetType result, even when that
            // result was not null.
            if (_ahelper != null) _ahelper(valueType, out typeFound);
			return typeFound;
		}


		private bool ReadItem( XmlReader reader, XmlSerializer keySerializer, XmlSerializer valueSerializer, out TKey key, out TValue value )
		{
			// The element names here must match the key_name and value_name used when writing. If
			// they differ, ReadStartElement throws. A key or value that cannot be deserialized
			// gives false, after the rest of the item has been read.
			bool itemRead = true;
			reader.ReadStartElement( this.key_name );
			try { key = (TKey)keySerializer.Deserialize( reader ); }
			catch { key = default( TKey ); itemRead = false; }
			reader.ReadEndElement();

			reader.ReadStartElement( this.value_name );
			try { TValue recovered = (TValue)valueSerializer.Deserialize( reader ); value = recovered; }
			catch { value = default( TValue ); itemRead = false; }
			reader.ReadEndElement();
			return itemRead;
		}


		/// <summary>
		/// Convert this dictionary to a printable string.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{

			string result = "";

			// Entries are joined with ", " in the dictionary's enumeration order.
			foreach ( var key in this.Keys )
			{
				if ( result.Length == 0 )
				{
					result = RetrieveElement( key );
				}
				else
				{
					result = result + ", " + RetrieveElement( key );
				}
			}

			return result;
		}

		/// <summary>
		/// The format is key "." value. For example, key 1 with value "a" gives "1.a". A null value
		/// gives "1....".
		/// </summary>
		private string RetrieveElement( TKey key )
		{
			if ( key != null )
			{
				string result = key.ToString();
				var val = this[ key ];
				if ( val != null )
				{
					var appendString = val.ToString();
					return result + "." + appendString;
				}
				else
				{
					return result + "....";
				}
			}
			else
			{
				return "...";
			}
		}


		/// <summary>
		/// Seializes this <see cref="SerializableDictionary{TKey,TValue}"/> to the provided
		/// <see cref="XmlWriter">System.Xml.XmlWriter</see>.
		/// </summary>
		/// <param name="writer"><see cref="XmlWriter">System.Xml.XmlWriter</see> stream to which the object is serialized.</param>
		public void WriteXml( XmlWriter writer )
		{
			if ( writer != null )
			{

				// This wrapper element is the one ReadXml steps into before it reads items.
				writer.WriteStartElement( this._items_name );
				if ( this.Keys.Count > 0 )
					foreach ( TKey key in this.Keys )
					{
						writer.WriteStartElement( this.item_name );

						try
						{
							var valObj = this[key];
                            if (this._output_type_names)
                            {
                                writer.WriteElementString(this._key_type_name, typeof(TKey).ToString());
                                // The key type is always the declared TKey. The value type comes
                                // from the runtime object, so derived values keep their type
                                // across a save and load. A null value is written with the
                                // declared TValue.
                                writer.WriteElementString(this._value_type_name, (valObj != null ? valObj.GetType() : typeof(TValue)).ToString());
                            }
							XmlSerializer keySerializer = new XmlSerializer( typeof( TKey ) );
							// The serializer is built per item from the runtime type. A serializer
							// built for the base type rejects derived types it was not told about.
							XmlSerializer valueSerializer = new XmlSerializer( valObj != null ? valObj.GetType() : typeof( TValue ) );

							this.WriteElement( writer, keySerializer, valueSerializer, key );
						}
						catch { writer.WriteComment( "Write element failed" ); }
						writer.WriteEndElement();

					}
				writer.WriteEndElement();
			}
		}




		private void WriteElement( XmlWriter writer, XmlSerializer keySerializer, XmlSerializer valueSerializer, TKey key )
		{


			writer.WriteStartElement( this.key_name );

			try { keySerializer.Serialize( writer, key ); }
			catch { };

			writer.WriteEndElement();

			writer.WriteStartElement( this.value_name );
			try { TValue val = this[ key ]; valueSerializer.Serialize( writer, val ); }
			catch { };

			writer.WriteEndElement();
		}


		#endregion
	}

    [Serializable]
    public class DictionaryApplicationData<TKey, TValue> : SerializableDictionary<TKey, TValue>
    {
        /// <summary>
        /// The deserialization constructor never sets these fields, so after binary deserialization
        /// the store name and filename are empty.
        /// </summary>
        [NonSerialized]
        private string m_storeName = string.Empty;
        [NonSerialized]
        private string m_filename = string.Empty;

        public DictionaryApplicationData( string storeName ) : base() { this.InitializeDictionary( storeName ); }
        public DictionaryApplicationData( string storeName, getTypeHelper ahelper ) : base()
        {
            // The helper must be set before InitializeDictionary, because loading the file uses
            // it.
            this.TypeHelper = ahelper;
            this.InitializeDictionary( storeName );
        }

        public DictionaryApplicationData( string storeName, IDictionary<TKey, TValue> dictionary ) : base( dictionary ) { this.InitializeDictionary( storeName ); }
        public DictionaryApplicationData( string storeName, IEqualityComparer<TKey> comparer ) : base( comparer ) { this.InitializeDictionary( storeName ); }
        public DictionaryApplicationData( string storeName, int capacity ) : base( capacity ) { this.InitializeDictionary( storeName ); }
        public DictionaryApplicationData( string storeName, IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer ) : base( dictionary, comparer ) { this.InitializeDictionary( storeName ); }
        public DictionaryApplicationData( string storeName, int capacity, IEqualityComparer<TKey> comparer ) : base( capacity, comparer ) { this.InitializeDictionary( storeName ); }
        protected DictionaryApplicationData( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

        public string StoreName { get { return this.m_storeName; } }
        public string Filename { get { return this.m_filename; } }

        #region Operations
        public void Save() { this.SaveDictionary( this ); }


        #endregion

        #region Helpers
		private void InitializeDictionary( string storeName )
		{
			this.m_storeName = storeName;
			// The store name must be set first because GetStoreFilename reads StoreName. The
			// filename must be set before OpenDictionary, which opens it. GetStoreFilename is
			// virtual and runs from the base constructor, so an override may use only StoreName,
			// not its own fields.
			this.m_filename = this.GetStoreFilename();
			// The file is read into a separate instance and then copied in. Entries already in
			// this instance, such as those from a source dictionary, are kept, and for a key that
			// appears in both the stored value is used.
			Dictionary<TKey, TValue> dictionary = this.OpenDictionary();
			if ( dictionary != null )
				foreach ( KeyValuePair<TKey, TValue> kvp in dictionary )
					this[ kvp.Key ] = kvp.Value;
		}
		protected virtual string GetStoreFilename()
		{
			string appDataFolder = System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData );
			string filename = this.StoreName + ".xml";
			return Path.Combine( appDataFolder, filename );
		}

		private SerializableDictionary<TKey, TValue> OpenDictionary()
		{
			try
			{
				if ( File.Exists( this.m_filename ) )
				{
					// A missing file or a zero-length file yields null, so a new store starts
					// empty.
					using ( FileStream stream = File.Open( this.m_filename, FileMode.Open, FileAccess.Read, FileShare.Read ) )
						if ( stream.Length > 0 )
						{
							XmlReader reader = XmlReader.Create( stream );
							SerializableDictionary<TKey, TValue> result = new SerializableDictionary<TKey, TValue>();
							// The helper is passed on so that type names written by a custom
							// resolver can be resolved again on load.
							result.TypeHelper = this.TypeHelper;
							result.ReadXml( reader );
							return result;
						}
				}
			}
			catch
			{	// do nothing. let the calling code handle the null result.
			}
			return null;
		}

		private void SaveDictionary( DictionaryApplicationData<TKey, TValue> dictionary )
		{
			try
			{
				// FileMode.Create replaces any existing file. FileShare.None blocks readers while
				// the write is in progress.
				using ( FileStream stream = File.Open( this.m_filename, FileMode.Create, FileAccess.Write, FileShare.None ) )
				{
					XmlWriter writer = XmlWriter.Create( stream );
					dictionary.WriteXml( writer );
					writer.Flush();
					writer.Close();
					writer = null;
				}
			}
			catch
			{	// let the calling code handle the failed save.
				throw;
			}

		}
		#endregion
	}

    
    public class DictionaryCache<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private Dictionary<TKey, DataNode<TValue>> m_dictionary = new Dictionary<TKey, DataNode<TValue>>();
        private List<TKey> m_cachedKeyList = null;
        private List<TValue> m_cachedValueList = null;

        /// <summary>
        /// /* disabled - does not work correctly */
        /// </summary>
        public DictionaryCache()
            : this(300)
        {
            throw new NotImplementedException(); 
        }

        /// <summary>
        /// /* disabled - does not work correctly */
        /// </summary>
        public DictionaryCache( int ttl )
        {
            // TTL is static on DataNode, so every cache with the same TKey and TValue shares one
            // TTL value.
            DictionaryCache<TKey,TValue>.DataNode<TValue>.TTL = ttl;
            throw new NotImplementedException();
        }

        public int TTL
        {
            get { return DictionaryCache<TKey, TValue>.DataNode<TValue>.TTL; }
            set { DictionaryCache<TKey, TValue>.DataNode<TValue>.TTL = value; }
        }

        #region Extended Interface 
        public ICollection<TKey> Keys
        {
            get
            {
                lock ( this.m_dictionary )
                {
                    if ( this.m_cachedKeyList == null )
                    {
                        this.m_cachedKeyList = new List<TKey>();
                        foreach ( var key in m_dictionary.Keys )
                        {
                            this.m_cachedKeyList.Add( key );
                        }
                    }
                    // The same list instance is returned until the next mutation clears it, so
                    // every caller gets the same shared list.
                    return this.m_cachedKeyList;
                }
            }
        }
        public void Add( TKey key, TValue value )
        {
            lock ( this.m_dictionary )
            {
                this.m_dictionary.Add( key, new DataNode<TValue>( value ) );
                this.ClearCachedLists();
            }
        }
        public bool ContainsKey( TKey key )
        {
            lock ( this.m_dictionary )
            {
                return this.m_dictionary.ContainsKey( key );
            }
        }
        public bool Remove( TKey key )
        {
            lock ( this.m_dictionary )
            {
                // The cached lists are cleared even when the key is not present.
                this.ClearCachedLists();
                return this.m_dictionary.Remove( key );                
            }
        }
        public bool TryGetValue( TKey key, out TValue value )
        {
            lock ( this.m_dictionary )
            {
                value = default( TValue );
                DataNode<TValue> node;
                bool result = this.m_dictionary.TryGetValue( key, out node );
                if ( result ) { value = node.Value; }
                return result;
            }
        }
        public ICollection<TValue> Values
        {
            get
            {
                lock ( this.m_dictionary )
                {
                    if ( this.m_cachedValueList == null )
                    {
                        this.m_cachedValueList = new List<TValue>();
                        foreach ( var value in m_dictionary.Values )
                        {
                            this.m_cachedValueList.Add( value.Value );
                        }
                    }
                    return this.m_cachedValueList;
                }
            }
        }
        public TValue this[ TKey key ]
        {
            // The inner indexer throws KeyNotFoundException for a missing key. The null check only
            // covers a node that was stored as null.
            get { lock ( this.m_dictionary ) { var reference = this.m_dictionary[ key ]; if ( reference != null ) { return reference.Value; } return default( TValue ); } }
            // Assigning through the indexer creates a new node, which restarts that entry's expiry
            // time.
            set { lock ( this.m_dictionary ) { this.m_dictionary[ key ] = new DataNode<TValue>( value ); this.ClearCachedLists(); } }
        }
        #endregion

        #region IDictionary Implementation
        public void Add( KeyValuePair<TKey, TValue> item )
        {
              lock ( this.m_dictionary )
            {
                this.m_dictionary.Add( item.Key, new DataNode<TValue>( item.Value ) );
                this.ClearCachedLists();
            }
        }
        public void Clear()
        {
            lock ( this.m_dictionary )
            {
                this.m_dictionary.Clear();
                this.ClearCachedLists();
            }
        }
        public bool Contains( KeyValuePair<TKey, TValue> item )
        {
            lock ( this.m_dictionary )
            {
                // Matching is by key only. The value in item is ignored.
                return this.m_dictionary.ContainsKey( item.Key );
            }
        }
        public void CopyTo( KeyValuePair<TKey, TValue>[] array, int arrayIndex )
        {
            throw new NotImplementedException();
        }
        public int Count
        {
            get { lock ( this.m_dictionary ) { return this.m_dictionary.Count; } }
        }
        public bool IsReadOnly
        {
            get { return false; }
        }
        public bool Remove( KeyValuePair<TKey, TValue> item )
        {
            lock ( this.m_dictionary )
            {
                this.ClearCachedLists();
                // The entry is removed by key whatever its stored value is.
                return this.m_dictionary.Remove( item.Key );
            }
        }
        #endregion

        #region Wrappers
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            throw new NotImplementedException();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Helpers
        private void ClearCachedLists()
        {
            this.m_cachedKeyList = null;
            this.m_cachedValueList = null;
        }
        #endregion

        /// <summary>
        /// Private class to hold values and maintain expiration info.
        /// </summary>
        /// <typeparam name="TNodeValue"></typeparam>
        private class DataNode<TNodeValue>
        {
            private DateTime m_expirers;
            private TNodeValue m_value;

            public DataNode( TNodeValue value )
            {
                // Expiry is fixed when the node is created, using the TTL in effect at that
                // moment. For example, a TTL of 300 means the node expires 5 minutes after
                // creation. Changing TTL later affects only new nodes, and the Value setter does
                // not move the expiry time.
                this.m_expirers = DateTime.Now.AddSeconds( DataNode<TNodeValue>.s_ttl );
                this.m_value = value;
            }

            public DateTime Expirers { get { return this.m_expirers; } }
            /// <summary>
            /// Uses local time, so a clock or daylight-saving change shifts when nodes count as
            /// expired.
            /// </summary>
            public bool IsExpired { get { return this.m_expirers < DateTime.Now; } }
            public TNodeValue Value { get { return this.m_value; } set { m_value = value; } }

            private static int s_ttl = 300;
            public static int TTL { get { return DataNode<TNodeValue>.s_ttl; } set { DataNode<TNodeValue>.s_ttl = value; } }
        }
    }

    [Serializable]
    public class DictionaryUserData<TKey,TValue> : DictionaryApplicationData<TKey,TValue>
    {
        public DictionaryUserData( string storeName ) : base( storeName ) { }

        public DictionaryUserData(string storeName, getTypeHelper ahelper) : base(storeName, ahelper) { }

        public DictionaryUserData(string storeName, IDictionary<TKey, TValue> dictionary) : base(storeName, dictionary) { }

        public DictionaryUserData(string storeName, IEqualityComparer<TKey> comparer) : base(storeName, comparer) { }

        public DictionaryUserData(string storeName, int capacity) : base(storeName, capacity) { }

        public DictionaryUserData(string storeName, IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) : base(storeName, dictionary, comparer) { }

        public DictionaryUserData(string storeName, int capacity, IEqualityComparer<TKey> comparer) : base(storeName, capacity, comparer) { }

        protected DictionaryUserData(SerializationInfo info, StreamingContext context) : base(info, context) { }

       
        /// <summary>
        /// This override uses the per-user application data folder instead of the shared
        /// CommonApplicationData folder, so each user gets a separate file for the same store name.
        /// </summary>
        protected override string GetStoreFilename()
        {
            string appDataFolder = System.Environment.GetFolderPath( System.Environment.SpecialFolder.ApplicationData );
            string filename = this.StoreName + ".xml";
            return Path.Combine( appDataFolder, filename );
        }       
    }
    /// <summary>
    /// The helper sets typeFound to the resolved type, or to null if it cannot resolve the name.
    /// </summary>
    public delegate void getTypeHelper( string typeName, out System.Type typeFound );
}
