/*
 * Holds one note string that can be read, replaced and returned by ToString.
 */
namespace TELLARA
{
	public class Comment
	{
		private string note;
		public string Note
		{
			get { return this.note; }
			set { this.note = value; }
		}

      public Comment(string text)
      {
         this.Note = text;
      }

      public override string ToString()
      {
         return Note;
      }
   }
}
