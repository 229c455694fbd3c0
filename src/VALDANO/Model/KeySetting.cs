/*
 * Stores one byte value for each button and press length: a short-press and a long-press value for
 * P1–P6, SOS and PF1–PF3, twenty in all. Each property reads and writes only its own field and
 * checks nothing, so any value from 0 to 255 is accepted. There is no constructor, so every value
 * is 0 until assigned.
 */
namespace VALDANO.Model
{
	public class KeySetting
	{
		/// <summary>
		/// The first ten fields hold short-press values; the matching long-press fields follow from
		/// p1Long on, in the same button order.
		/// </summary>
		private byte p1Short;

		private byte p2Short;

		private byte p3Short;

		private byte p4Short;

		private byte p5Short;

		private byte p6Short;

		private byte sosShort;

		private byte pf1Short;

		private byte pf2Short;

		private byte pf3Short;

		/// <summary>
		/// Long-press fields mirror the short-press list one to one, so adding a button means
		/// adding a field to both groups and two properties.
		/// </summary>
		private byte p1Long;

		private byte p2Long;

		private byte p3Long;

		private byte p4Long;

		private byte p5Long;

		private byte p6Long;

		private byte sosLong;

		private byte pf1Long;

		private byte pf2Long;

		private byte pf3Long;

		/// <summary>
		/// The properties are declared PF, SOS, then P, unlike the field order, but each one still
		/// maps to the field with its own name.
		/// </summary>
		public byte PF1Short
		{
			get
			{
				return pf1Short;
			}
			set
			{
				pf1Short = value;
			}
		}

		public byte PF2Short
		{
			get
			{
				return pf2Short;
			}
			set
			{
				pf2Short = value;
			}
		}

		public byte PF3Short
		{
			get
			{
				return pf3Short;
			}
			set
			{
				pf3Short = value;
			}
		}

		public byte SOSShort
		{
			get
			{
				return sosShort;
			}
			set
			{
				sosShort = value;
			}
		}

		public byte P1Short
		{
			get
			{
				return p1Short;
			}
			set
			{
				p1Short = value;
			}
		}

		public byte P2Short
		{
			get
			{
				return p2Short;
			}
			set
			{
				p2Short = value;
			}
		}

		public byte P3Short
		{
			get
			{
				return p3Short;
			}
			set
			{
				p3Short = value;
			}
		}

		public byte P4Short
		{
			get
			{
				return p4Short;
			}
			set
			{
				p4Short = value;
			}
		}

		public byte P5Short
		{
			get
			{
				return p5Short;
			}
			set
			{
				p5Short = value;
			}
		}

		public byte P6Short
		{
			get
			{
				return p6Short;
			}
			set
			{
				p6Short = value;
			}
		}

		/// <summary>
		/// The long-press properties repeat the short-press layout, and any byte, including 0, is
		/// stored as given.
		/// </summary>
		public byte PF1Long
		{
			get
			{
				return pf1Long;
			}
			set
			{
				pf1Long = value;
			}
		}

		public byte PF2Long
		{
			get
			{
				return pf2Long;
			}
			set
			{
				pf2Long = value;
			}
		}

		public byte PF3Long
		{
			get
			{
				return pf3Long;
			}
			set
			{
				pf3Long = value;
			}
		}

		public byte SOSLong
		{
			get
			{
				return sosLong;
			}
			set
			{
				sosLong = value;
			}
		}

		public byte P1Long
		{
			get
			{
				return p1Long;
			}
			set
			{
				p1Long = value;
			}
		}

		public byte P2Long
		{
			get
			{
				return p2Long;
			}
			set
			{
				p2Long = value;
			}
		}

		public byte P3Long
		{
			get
			{
				return p3Long;
			}
			set
			{
				p3Long = value;
			}
		}

		public byte P4Long
		{
			get
			{
				return p4Long;
			}
			set
			{
				p4Long = value;
			}
		}

		public byte P5Long
		{
			get
			{
				return p5Long;
			}
			set
			{
				p5Long = value;
			}
		}

		public byte P6Long
		{
			get
			{
				return p6Long;
			}
			set
			{
				p6Long = value;
			}
		}
	}
}
