/*
 * Property-grid page for an installer project's product details. Each property reads and writes
 * the AIPData member of the same name. The System.ComponentModel attributes give the grid its
 * label, category, description, browsability and read-only state. Because the names match what
 * AIPData raises, AIPPage forwards those change events here.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;


namespace Selbedex.AdvInstProjectEditor
{
	internal class AIPProductDetails : AIPPage
	{
		public AIPProductDetails(AIPData data) : base(data)
		{
		}

		/// <summary>
		/// Reads and writes go straight to AIPData. Renaming this property would stop AIPPage from
		/// forwarding ProductName changes.
		/// </summary>
		[DisplayName("Product Name")]
		[Category("Product Details")]
		[Browsable(true)]
		[ReadOnlyAttribute(false)]
		[Description("The complete name of your application. This field is of PseudoFormatted Type \r\nand can be edited with Smart Edit Control in full Advanced Installer. \r\nThe value in this field is stored in the ProductName property and it can be localized.")]
		public string ProductName
		{
			get
			{
				return mData.ProductName;
			}
			set
			{
				mData.ProductName = value;
			}
		}

		[DisplayName("Product Version")]
		[Category("Product Details")]
		[Browsable(true)]
		[ReadOnlyAttribute(false)]
		[Description("The application version. A version string has the format \"x.y.z\" where x, y and z are numbers. \r\nWindows Installer actually allows 4 numbers in the string, but the last one is ignored when \r\ncomparing versions. The maximum acceptable version string is \"255.255.65535.65535\". \r\nThe following are examples of valid version strings: \"3\", \"2.0\", \"2.11\", \"5.10.5\".")]
		public string ProductVersion
		{
			get
			{
				return mData.ProductVersion;
			}
			set
			{
				mData.ProductVersion = value;
			}
		}

		[DisplayName("Company Name")]
		[Category("Product Details")]
		[Browsable(true)]
		[ReadOnlyAttribute(false)]
		[Description("The full name of your company. This field is of PseudoFormatted Type and can be edited with \r\nSmart Edit Control in full Advanced Installer. The value in this field is stored in the Manufacturer property and it can be localized.")]
		public string CompanyName
		{
			get
			{
				return mData.CompanyName;
			}
			set
			{
				mData.CompanyName = value;
			}
		}

		/// <summary>
		/// Read-only in the grid and has no setter. It shows SerializedBuilds and refreshes when
		/// AipBuildsUpdate raises Builds.
		/// </summary>
		[DisplayName("Builds")]
		[Category("Miscellaneous")]
		[Browsable(true)]
		[ReadOnlyAttribute(true)]
		[Description("The list of builds that are present in the .AIP file.")]
		public string Builds
		{
			get
			{
				return mData.SerializedBuilds;
			}
		}

		/// <summary>
		/// This property and the other support fields carry no ReadOnly attribute, so the grid
		/// treats them as editable by default.
		/// </summary>
		[DisplayName("Product Url")]
		[Category("Product Support Info")]
		[Browsable(true)]
		[Description("The application's home page URL.")]
		public string ProductUrl
		{
			get
			{
				return mData.ProductUrl;
			}
			set
			{
				mData.ProductUrl = value;
			}
		}

		[DisplayName("Update Url")]
		[Category("Product Support Info")]
		[Browsable(true)]
		[Description("The URL for application update information.")]
		public string UpdateUrl
		{
			get
			{
				return mData.UpdateUrl;
			}
			set
			{
				mData.UpdateUrl = value;
			}
		}

		[DisplayName("Technical Support URL")]
		[Category("Product Support Info")]
		[Browsable(true)]
		[Description("The URL where the user can get technical support.")]
		public string SupportUrl
		{
			get
			{
				return mData.SupportUrl;
			}
			set
			{
				mData.SupportUrl = value;
			}
		}

		[DisplayName("Technical Support Telephone")]
		[Category("Product Support Info")]
		[Browsable(true)]
		[Description("The phone number where the user can get technical support.")]
		public string SupportPhone
		{
			get
			{
				return mData.SupportPhone;
			}
			set
			{
				mData.SupportPhone = value;
			}
		}

		[DisplayName("Contact")]
		[Category("Product Support Info")]
		[Browsable(true)]
		[Description("The e-mail address for technical support.")]
		public string Contact
		{
			get
			{
				return mData.Contact;
			}
			set
			{
				mData.Contact = value;
			}
		}

		[DisplayName("Comments")]
		[Category("Product Support Info")]
		[Browsable(true)]
		[Description("A more detailed description of the application. This information is displayed in the Add or Remove Programs applet in the Control Panel.")]
		public string Comments
		{
			get
			{
				return mData.Comments;
			}
			set
			{
				mData.Comments = value;
			}
		}
		
		/// <summary>
		/// Setting passes the value to AIPData, which copies only its path into the icon it holds.
		/// </summary>
		[DisplayName("Icon")]
		[Category("Add or Remove Programs (Control Panel)")]
		[Browsable(true)]
		[Description("This is the icon which will be showed for the product in the \"Add or Remove Programs\" applet in Control Panel.")]
		public SIcon CPanelIconPath
		{
			get
			{
				return mData.CPanelIconPath;
			}
			set
			{
				mData.CPanelIconPath = value;
			}
		}

		/// <summary>
		/// Shown read-only, yet the setter still reaches AIPData, which ignores unchanged values.
		/// AIPData has no write command for this field.
		/// </summary>
		[DisplayName("Product code")]
		[Category("Product IDs")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Description("The product code is a GUID that is the principal identification of an application.")]
		public string ProductCode
		{
			get
			{
				return mData.ProductCode;
			}
			set
			{
				mData.ProductCode = value;
			}
		}

		/// <summary>
		/// Like ProductCode: read-only in the grid, with no write command in AIPData.
		/// </summary>
		[DisplayName("Upgrade code")]
		[Category("Product IDs")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Description("The UpgradeCode is a GUID that is primarily used for supporting major upgrades. Different versions of the same product will have the same UpgradeCode. Each stand-alone product should have its own UpgradeCode.")]
		public string UpgradeCode
		{
			get
			{
				return mData.UpgradeCode;
			}
			set
			{
				mData.UpgradeCode = value;
			}
		}

		/// <summary>
		/// Returns this class so AIPPage's reflection sees exactly these properties.
		/// FilesAndFolders and InstallDialogs are not declared here, so this page does not forward
		/// their notifications.
		/// </summary>
		protected override Type GetPageType()
		{
				return typeof(AIPProductDetails);
		}
	}
}
