namespace Telviro.Common.CommonControls.Config
{
	/// <summary>
	///		Parameterization of GUI menu item visiblility.
	/// </summary>
    public abstract class CDynamicMenuItemParamBase
	{
		/// <summary>
		///		Returns a (unique) reference to the given menu item that
		///		allows the replacement of this menu item.
		/// </summary>
		/// <returns>Subclass-defined reference to the underling menu item (like an array index).</returns>
		public abstract object GetMenuItemSubId();
        
		#region data members
		/// <summary>
		/// The -1 initializer is always replaced by the constructor argument.
		/// </summary>
		readonly private int
			m_nMenuItemId = -1;
		#endregion
		#region constructor
		protected CDynamicMenuItemParamBase(int i_nMenuItemId)
		{
			m_nMenuItemId = i_nMenuItemId;
		}
		#endregion
		#region properties
		/// <summary>
		///		The unique global ID of the menu item.
		/// </summary>
		public int p_nMenuItemId
		{
			get{return this.m_nMenuItemId;}
		}
		#endregion
		#region methods
		
		/// <summary>
		///		Defines if the menu item associated with this
		///		object is valid or not.
		/// </summary>
		/// <remarks>
		///		This method needs to be (re)defined in subclasses
		///		if P20 specific validation methods are required.
		///		In the base class this method always returns true.
		/// </remarks>
		public virtual bool IsMenuItemValid()
		{
			return true;
		}

		/// <summary>
		///		Defines if the menu item associated with this
		///		object is valid or not.
		/// </summary>
		/// <remarks>
		///		This method needs to be (re)defined in subclasses.
		///		In the base class this method always returns false.
		/// </remarks>
		public virtual bool IsMenuItemMdiList()
		{
			// The base class reports no MDI list item; subclasses may override this.
			return false;
		}
		#endregion
	}
}
