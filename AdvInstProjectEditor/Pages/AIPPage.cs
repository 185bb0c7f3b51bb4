/*
 * Base for property pages over one AIPData. It subscribes to the data's PropertyChanged and
 * re-raises an event only when the concrete page, named by GetPageType, declares a public property
 * of exactly that name. Page properties must therefore be named as AIPData raises them.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Selbedex.AdvInstProjectEditor
{
internal abstract class AIPPage : INotifyPropertyChanged
{
	protected AIPData mData;

	protected abstract Type GetPageType();

	public AIPPage(AIPData data)
	{
		mData = data;
		mData.PropertyChanged += Data_PropertyChanged;
	}

	~AIPPage()
	{
		mData.PropertyChanged -= Data_PropertyChanged;
	}

	private void Data_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		string propName = e.PropertyName;
		if( IsMyProperty(propName) )
			OnPropertyChanged(propName);
	}

	/// <summary>
	/// Searches the concrete page type's public properties by exact name on every event, with no
	/// caching.
	/// </summary>
	private bool IsMyProperty(string propName)
	{
		Type pageType = GetPageType();
		foreach( PropertyInfo propInfo in pageType.GetProperties() )
			if( propInfo.Name == propName )
				return true;

		return false;
	}

	#region "NOTIFY_PROPERTY_IMPLEMENTATION"

	public event PropertyChangedEventHandler PropertyChanged;
	protected virtual void OnPropertyChanged(string propName)
	{
		if( PropertyChanged != null )
			PropertyChanged(this, new PropertyChangedEventArgs(propName));
	}
	#endregion
 }
}
