/*
 * Holds a name fixed at construction, exposes it read-only and returns it from ToString.
 */
namespace TELLARA
{
	public class DataPieceName
	{
		private string name;
		public string Name
		{
			get { return this.name;}
		}

      public DataPieceName(string name)
      {
         this.name = name;
      }

      public override string ToString()
      {
         return Name;
      }

   }
}
