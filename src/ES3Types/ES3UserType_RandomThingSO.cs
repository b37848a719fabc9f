/*
 * Tells the save writer to store a RandomThingSO as an object holding just its key and
 * currentRTType; ES3TypeMgr creates this type through its parameterless constructor.
 */
namespace ES3Types
{
	public class ES3UserType_RandomThingSO : ES3ObjectType
	{
		public static ES3Type Instance = new ES3UserType_RandomThingSO();

		public ES3UserType_RandomThingSO() : base(typeof(gp.RandomThingSO)) { }

		protected override void WriteObject(object obj, ES3Writer writer)
		{
			var instance = (gp.RandomThingSO)obj;
			writer.WriteProperty("key", instance.key);
			writer.WriteProperty("currentRTType", instance.currentRTType);
		}
	}
}
