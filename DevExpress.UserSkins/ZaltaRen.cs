/*
 * Supplies three fixed pairs: a mixed-case name, then a lowercase string ending in a period.
 */
namespace DevExpress.UserSkins {
	public class ZaltaRen
	{
		/// <summary>
		/// Each read returns a new array, so edits never reach later reads.
		/// </summary>
		public string[] SkinInfo1 {
		    get { return new string[] {
		        "RenteviaMetro", "renteviametro." };
		    }
		}
		public string[] SkinInfo2 {
		    get { return new string[] {
		        "MetroLight", "metrolight." };
		    }
		}
		public string[] SkinInfo3  {
		    get { return new string[] {
		        "MetroTordetro", "metrowuerth." };
		    }
		}
	}
}
