/*
 * Holds one set of application options as plain fields behind get/set properties: fourteen boolean
 * switches, ten free-form strings with Chinese names, and seven strings for software name,
 * version, address and three passwords. The constructor sets a fixed default for every boolean and
 * every English-named string. It leaves the ten Chinese-named strings at null. No property
 * validates or reacts to assignment, so callers may read and write the fields in any order, and
 * the last write wins.
 */
using System;

namespace VALDANO.Model
{
	public class Helper
	{
		/// <summary>
		/// The ten flags from here through analog start false in the constructor and only change
		/// when a caller sets their properties.
		/// </summary>
		private bool channel;

		private bool device;

		private bool plate;

		private bool config;

		private bool function;

		private bool key;

		private bool user;

		private bool cloud;

		private bool telphone;

		private bool analog;

		/// <summary>
		/// Unlike the flags above it, this one is switched on by the constructor, so a fresh
		/// instance reports dual mode as enabled.
		/// </summary>
		private bool dualMode;

		/// <summary>
		/// The ten Chinese-named strings are never assigned in the constructor, so they hold null
		/// until set through their properties; readers must allow for null.
		/// </summary>
		private string 信道信息1;

		private string 设备信息1;

		private string 平台配置1;

		private string 设备设置1;

		private string 功能设置1;

		private string 按键1;

		private string 用户自定义1;

		private string 云平台设置1;

		private string 电话联系人1;

		private string 模拟设置1;

		/// <summary>
		/// Starts false in the constructor; only an explicit SaveBin assignment turns it on.
		/// </summary>
		private bool saveBin;

		/// <summary>
		/// Both this and aloneSet start true in the constructor, so a fresh instance has them
		/// enabled unless a caller clears them.
		/// </summary>
		private bool advancedSet;

		private bool aloneSet;

		private string softwareName;

		private string version;

		private string versionDate;

		private string companyUrl;

		/// <summary>
		/// The three password defaults come from the string resource lookup at construction; later
		/// assignments replace them in memory with no checks on length or content.
		/// </summary>
		private string factoryPassword;

		private string managePassword;

		private string superPassword;

		/// <summary>
		/// Like every property in this class, this is a pass-through to its trailing-1 backing
		/// field, with no checks and no side effects.
		/// </summary>
		public string 设备信息
		{
			get
			{
				return 设备信息1;
			}
			set
			{
				设备信息1 = value;
			}
		}

		public string 信道信息
		{
			get
			{
				return 信道信息1;
			}
			set
			{
				信道信息1 = value;
			}
		}

		public string 平台配置
		{
			get
			{
				return 平台配置1;
			}
			set
			{
				平台配置1 = value;
			}
		}

		public string 设备设置
		{
			get
			{
				return 设备设置1;
			}
			set
			{
				设备设置1 = value;
			}
		}

		public string 功能设置
		{
			get
			{
				return 功能设置1;
			}
			set
			{
				功能设置1 = value;
			}
		}

		public string 按键
		{
			get
			{
				return 按键1;
			}
			set
			{
				按键1 = value;
			}
		}

		public string 用户自定义
		{
			get
			{
				return 用户自定义1;
			}
			set
			{
				用户自定义1 = value;
			}
		}

		public string 云平台设置
		{
			get
			{
				return 云平台设置1;
			}
			set
			{
				云平台设置1 = value;
			}
		}

		public string 电话联系人
		{
			get
			{
				return 电话联系人1;
			}
			set
			{
				电话联系人1 = value;
			}
		}

		public string 模拟设置
		{
			get
			{
				return 模拟设置1;
			}
			set
			{
				模拟设置1 = value;
			}
		}

		public bool Channel
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
			}
		}

		public bool Device
		{
			get
			{
				return device;
			}
			set
			{
				device = value;
			}
		}

		public bool Plate
		{
			get
			{
				return plate;
			}
			set
			{
				plate = value;
			}
		}

		public bool Config
		{
			get
			{
				return config;
			}
			set
			{
				config = value;
			}
		}

		public bool Function
		{
			get
			{
				return function;
			}
			set
			{
				function = value;
			}
		}

		public bool Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}

		public bool User
		{
			get
			{
				return user;
			}
			set
			{
				user = value;
			}
		}

		public bool Cloud
		{
			get
			{
				return cloud;
			}
			set
			{
				cloud = value;
			}
		}

		public bool Telphone
		{
			get
			{
				return telphone;
			}
			set
			{
				telphone = value;
			}
		}

		public bool Analog
		{
			get
			{
				return analog;
			}
			set
			{
				analog = value;
			}
		}

		public bool DualMode
		{
			get
			{
				return dualMode;
			}
			set
			{
				dualMode = value;
			}
		}

		public bool AdvancedSet
		{
			get
			{
				return advancedSet;
			}
			set
			{
				advancedSet = value;
			}
		}

		public bool AloneSet
		{
			get
			{
				return aloneSet;
			}
			set
			{
				aloneSet = value;
			}
		}

		public string SoftwareName
		{
			get
			{
				return softwareName;
			}
			set
			{
				softwareName = value;
			}
		}

		public string Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}

		public string VersionDate
		{
			get
			{
				return versionDate;
			}
			set
			{
				versionDate = value;
			}
		}

		public string CompanyUrl
		{
			get
			{
				return companyUrl;
			}
			set
			{
				companyUrl = value;
			}
		}

		public string FactoryPassword
		{
			get
			{
				return factoryPassword;
			}
			set
			{
				factoryPassword = value;
			}
		}

		public string ManagePassword
		{
			get
			{
				return managePassword;
			}
			set
			{
				managePassword = value;
			}
		}

		public string SuperPassword
		{
			get
			{
				return superPassword;
			}
			set
			{
				superPassword = value;
			}
		}

		public bool SaveBin
		{
			get
			{
				return saveBin;
			}
			set
			{
				saveBin = value;
			}
		}

		/// <summary>
		/// Sets every boolean and every English-named string field, so their values never depend on
		/// the runtime's zero defaults. The lookups run once, here, and a later resource change
		/// does not reach an instance that already exists.
		/// </summary>
		public Helper()
		{
			channel = false;
			device = false;
			plate = false;
			config = false;
			function = false;
			key = false;
			user = false;
			cloud = false;
			telphone = false;
			analog = false;
			dualMode = true;
			saveBin = false;
			advancedSet = true;
			aloneSet = true;
			// Software name and version are read from the resource table by numeric key, so
			// changing the displayed text means editing the resource entry, not this code.
			softwareName = StringResources.Lookup.Get(208);
			version = StringResources.Lookup.Get(18082);
			// These two start as empty strings rather than null, unlike the Chinese-named fields.
			versionDate = "";
			companyUrl = "";
			factoryPassword = StringResources.Lookup.Get(17900);
			managePassword = StringResources.Lookup.Get(17916);
			superPassword = StringResources.Lookup.Get(17932);
		}
	}
}
