/*
 * Holds one site preference profile: colours, logos and their links, shadow switches, a banner
 * rotation interval and a support link. It is filled through a single 24-argument constructor, and
 * each value can later be changed through its property. The class declares no parameterless
 * constructor, so any code that builds it must pass all 24 values in order.
 */
using System;

namespace com.zenrivex.common.entity.preferences.dto
{
	/// <summary>
	/// Data Transfer Object (DTO) that holds the site preferences.  
	/// </summary>
	public class PreferencesDTO
	{
		private long preferenceId;
		/// <summary>
		/// The colour values are plain strings. Nothing here parses or validates them, so any text,
		/// including null or empty, is stored as given.
		/// </summary>
		private string backGroundColor;
		private string windowColor;
		private string titleColor;
		private string splitterBarColor;
		private string logo1;
		private string logo2;
		private string logo1URL; 
		private string logo2URL; 	
		private string textColor;
		private string textColorInverse;
		private string progressBarColor;
		private string listItemColor;
		private string listItemAltColor;
		private string moduleTextColor;
		private string moduleTextShadowColor;
		/// <summary>
		/// moduleShadow and sideBarShadow are on/off switches that sit beside their shadow colour
		/// strings; the class does not link a switch to its colour.
		/// </summary>
		private bool moduleShadow;
		private string sideBarTextColor;
		private bool sideBarShadow;
		private string sideBarShadowColor;
		/// <summary>
		/// This is the only int setting. Its unit is not defined in this class, and zero or
		/// negative values are accepted.
		/// </summary>
		private int bannerRotationInterval;
		private string validationForegroundColor;
		private string validationBackgroundColor;
		private string dialogWindowColor;
		/// <summary>
		/// supportUrl is not among the constructor parameters, so it stays null until the
		/// SupportUrl setter is called.
		/// </summary>
		private string supportUrl;
		
		private const long serialVersionUID = 1L;

		
		/// <summary>
		/// Model constructor.  Holds the site preferences. 
		/// </summary>
		/// <param name="preferenceId">Unique ID representing preference profile.</param>
		/// <param name="backGroundColor">Main site background color.</param>
		/// <param name="windowColor">Hex value representing window color.</param>
		/// <param name="titleColor">Hex value representing title color.</param>
		/// <param name="splitterBarColor">Hex value representing splitter bar color.</param>
		/// <param name="logo1">Name of first logo to display.</param>
		/// <param name="logo2">Name of second logo to display. </param>
		/// <param name="logo1URL">Link that logo one points to.</param>
		/// <param name="logo2URL">Link that logo two points to.</param>
		/// <param name="textColor">Hex value representing text color.</param>
		/// <param name="textColorInverse">Hex value representing reversed text color.</param>
		/// <param name="progressBarColor">Hex value representing progress bar text color.</param>
		public PreferencesDTO(long preferenceId, 
			string backGroundColor, 
			string windowColor, 
			string titleColor,
			string splitterBarColor,
			string logo1, 
			string logo2, 
			string logo1URL, 
			string logo2URL, 
			string textColor,
			string textColorInverse,
			string progressBarColor,
			string listItemColor,
			string listItemAltColor,
			string moduleTextColor,
			string moduleTextShadowColor,
			bool moduleShadow,
			string sideBarTextColor,
			bool sideBarShadow,
			string sideBarShadowColor,
			int bannerRotationInterval,
			string validationForegroundColor,
			string validationBackgroundColor,
			string dialogWindowColor)
		{
			// The parameter names match the field names, so the this. prefix is what targets each
			// field. Without it, for example, windowColor = windowColor would only reassign the
			// parameter and leave the field null.
			this.preferenceId = preferenceId;
			this.backGroundColor = backGroundColor;
			this.windowColor = windowColor;
			this.titleColor = titleColor;
			this.splitterBarColor = splitterBarColor;
			this.logo1 = logo1;
			this.logo2 = logo2;
			this.logo1URL = logo1URL;
			this.logo2URL = logo2URL;
			// Many string parameters sit side by side, such as textColor and textColorInverse.
			// Swapping two of them at a call site still compiles and silently stores each colour
			// in the other's slot, so the argument order must follow the signature exactly.
			this.textColor = textColor;
			this.textColorInverse = textColorInverse;
			this.progressBarColor = progressBarColor;
			this.listItemColor = listItemColor;
			this.listItemAltColor = listItemAltColor;
			this.moduleTextColor = moduleTextColor;
			this.moduleTextShadowColor = moduleTextShadowColor;
			// The two bool arguments are split by sideBarTextColor, so they cannot be exchanged
			// with their neighbouring strings without a compile error.
			this.moduleShadow = moduleShadow;
			this.sideBarTextColor = sideBarTextColor;
			this.sideBarShadow = sideBarShadow;
			this.sideBarShadowColor = sideBarShadowColor;
			this.bannerRotationInterval = bannerRotationInterval;
			this.validationForegroundColor = validationForegroundColor;
			this.validationBackgroundColor = validationBackgroundColor;
			this.dialogWindowColor = dialogWindowColor;
		}


		public virtual string ListItemAltColor
		{
			get { return listItemAltColor; }
			set { listItemAltColor = value; }
		}


		public virtual string ListItemColor
		{
			get { return listItemColor; }
			set { listItemColor = value; }
		}


		public virtual bool ModuleShadow
		{
			get { return moduleShadow; }
			set { moduleShadow = value; }
		}


		public virtual string ModuleTextColor
		{
			get { return moduleTextColor; }
			set { moduleTextColor = value; }
		}


		public virtual string ModuleTextShadowColor
		{
			get { return moduleTextShadowColor; }
			set { moduleTextShadowColor = value; }
		}


		public virtual string ProgressBarColor
		{
			get { return progressBarColor; }
			set { progressBarColor = value; }
		}


		public virtual bool SideBarShadow
		{
			get { return sideBarShadow; }
			set { sideBarShadow = value; }
		}


		public virtual string SideBarShadowColor
		{
			get { return sideBarShadowColor; }
			set { sideBarShadowColor = value; }
		}


		public virtual string SideBarTextColor
		{
			get { return sideBarTextColor; }
			set { sideBarTextColor = value; }
		}


		public virtual string TextColor
		{
			get { return textColor; }
			set { textColor = value; }
		}


		public virtual string TextColorInverse
		{
			get { return textColorInverse; }
			set { textColorInverse = value; }
		}


		public virtual string BackGroundColor
		{
			get { return backGroundColor; }
			set { backGroundColor = value; }
		}


		public virtual string Logo1
		{
			get { return logo1; }
			set { logo1 = value; }
		}


		public virtual string Logo2
		{
			get { return logo2; }
			set { logo2 = value; }
		}


		public virtual long PreferenceId
		{
			get { return preferenceId; }
			set { preferenceId = value; }
		}


		public virtual string TitleColor
		{
			get { return titleColor; }
			set { titleColor = value; }
		}


		public virtual string WindowColor
		{
			get { return windowColor; }
			set { windowColor = value; }
		}

		public virtual string SplitterBarColor
		{
			get { return splitterBarColor; }
			set { splitterBarColor = value; }
		}

		/// <summary>
		/// The logo link properties are stored separately from Logo1 and Logo2. Setting a logo does
		/// not clear or update its link.
		/// </summary>
		public virtual string Logo1URL
		{
			get { return logo1URL; }
			set { logo1URL = value; }
		}

		public virtual string Logo2URL
		{
			get { return logo2URL; }
			set { logo2URL = value; }
		}

		/// <summary>
		/// The setter stores any int unchanged, with no range check.
		/// </summary>
		public virtual int BannerRotationInterval
		{
			get { return bannerRotationInterval; }
			set { bannerRotationInterval = value; }
		}

		public virtual string DialogWindowColor {
			get { return dialogWindowColor; }
			set { dialogWindowColor = value; }
		}

		public virtual string ValidationBackgroundColor 
		{
			get { return validationBackgroundColor; }
			set { validationBackgroundColor = value; }
		}

		public virtual string ValidationForegroundColor
		{
			get { return validationForegroundColor; }
			set { validationForegroundColor = value; }
		}

		/// <summary>
		/// This is the only way to give supportUrl a value, because the constructor never assigns
		/// it.
		/// </summary>
		public virtual string SupportUrl
		{
			get { return supportUrl; }
			set { supportUrl = value; }
		}
	}
}
