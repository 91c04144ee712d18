namespace SizeFixer
{
	using System;
	using System.Collections;


	/// <summary>
	///  This little class, that implements a subclass of DictionaryBase, makes a HashTable/map accessible in C++.
	///  This is the map that will store images created from selection rectangles as they're taken from the raw image.
	///</summary>
	class WmROIToImageViewDictionary: DictionaryBase 
	{
		/// <value>This property provides the ability to treat the collection as a array and to retrieve Image items.</value>
		public WmImageViewForm this[int key]
		{
			// Throws InvalidCastException if the stored value is not a WmImageViewForm; a missing
			// key gives null, since Hashtable returns null there.
			get{ return (WmImageViewForm)Dictionary[key]; }
			// Goes through OnSet when the key exists and OnInsert when it is new, so the type
			// checks apply either way.
			set{ Dictionary[key] = value; }
		}
		/// <value>This property returns an ICollection containing the keys.</value>
		public ICollection Keys{ get{ return Dictionary.Keys; } }
		/// <value>This property returns an ICollection containing the values.</value>
		public ICollection Values{ get{ return Dictionary.Values; } }
		
		/// <summary>This method adds an item into the dictionary.</summary>
		public void Add( int key, WmImageViewForm value )
		{
			// Throws ArgumentException if the key is already present, unlike the indexer setter,
			// which overwrites.
			Dictionary.Add( key, value );
		}
		/// <summary>This method tests whether the key is contained in the dictionary.</summary>
		public bool Contains( int key )
		{
			return Dictionary.Contains( key );
		}
		/// <summary>This method removes a specific item from the dictionary.</summary>
		public void Remove( int key )
		{
			// Removing an absent key does nothing, and OnRemove is not called for it.
			Dictionary.Remove( key );
		}

		/// <summary>This method retrieves the item passed in through the key.</summary>
		/// <param name="key">Key of type Int32</param>
		/// <returns>WmImageViewForm image being stored in the dictionary.</returns>
		/// <remarks>Wrapping this method with a C++ function won't work since the return would have to be the non-CLS "Label", unless you wrap the WmImageViewForm in a Wrapper and just send along the Wrapper, but that's dangerous practice.
		/// [MSDN: Always ensure that the not-CLS-Compliant type is at least private to the assembly (if not entirely private) so that it cannot be misused by code in other assemblies. You can mark such a type explicitly as not CLS-Compliant using the [CLSCompliant(false)] attribute, or simply hide the type altogether from other assemblies by marking it either private (default for a type within a type) or internal (C++: marked with “public:” within a section marked “private:” or “protected:”)]
		/// Don't see how much you could use this anyway.</remarks>
		public WmImageViewForm GetItem( int key )
		{
			// Same as the getter of the indexer: null for an unknown key.
			return (WmImageViewForm)Dictionary[key];
		}
		
		/// <summary>These three methods are required by DictionaryBase: they are invoked as part of the default functionality of the DictionaryBase class.</summary>
		protected override void OnInsert( Object key, Object value)
		{
			// Exact type comparison, so only a boxed Int32 passes; a null value would throw
			// NullReferenceException at the next check, not ArgumentException.
			if ( key.GetType() != typeof( Int32 ) )
				throw new ArgumentException( "key must be of type Int32.", "key" );
			// Compares the exact type, so a subclass of WmImageViewForm is rejected.
			if ( value.GetType() != typeof( WmImageViewForm ) )
				throw new ArgumentException( "value must be of type WmImageViewForm.", "value" );
		}
		
		protected override void OnRemove( Object key, Object value)
		{
			// Only the key is checked on removal; the value may be anything.
			if ( key.GetType() != typeof( Int32 ) )
				throw new ArgumentException( "key must be of type Int32.", "key" );
		}
		
		protected override void OnSet( Object key, Object oldValue, Object newValue)
		{
			if ( key.GetType() != typeof( Int32 ) )
				throw new ArgumentException( "key must be of type Int32.", "key" );
			// A null newValue throws NullReferenceException here, so null cannot be stored through
			// the indexer.
			if ( newValue.GetType() != typeof( WmImageViewForm ) )
				throw new ArgumentException( "newValue must be of type WmImageViewForm.", "newValue" );
		}
	}
}
