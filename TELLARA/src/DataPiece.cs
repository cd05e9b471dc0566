/*
 * Provides the base for named, numbered items that carry comments. DataPiece holds its name,
 * numeral and view serial as wrapper objects plus a comment table. DataPieceAdapter hides those
 * wrapper properties with plain string and int properties that unwrap on read and create a new
 * wrapper on write. The copy constructor shares the wrapper objects and the comment table with its
 * source rather than duplicating them.
 */
using System.Collections.Generic;

namespace TELLARA
{
    /// <summary>
    /// The number is fixed at construction and has no setter, so changing a numeral means replacing
    /// the wrapper object.
    /// </summary>
    public class DataPieceNumeral
    {
        private int number;
        public int Numeral {
            get { return number; }
        }

        public DataPieceNumeral(int number)
        {
            this.number = number;
        }
    }

    public abstract class DataPiece : IDataPiece, ICommentable
    {
        private DataPieceName name;
        private DataPieceNumeral numeral;
        private DataPieceNumeral viewSerial;
        private IDictionary<string, Comment> comments;

        public IDictionary<string, Comment> Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        public DataPieceName Name
        {
            get { return name; }
            set { name = value; }
        }

        public DataPieceNumeral Numeral
        {
            get { return numeral; }
            set { numeral = value; }
        }

        public DataPieceNumeral ViewSerial
        {
            get { return viewSerial; }
            set { viewSerial = value; }
        }

        public DataPiece()
        {
            comments = new Dictionary<string, Comment>();
        }

        public DataPiece(string name) : this()
        {
            Name = new DataPieceName(name);
        }

        public DataPiece(int num) : this()
        {
            Numeral = new DataPieceNumeral(num);
        }

        public DataPiece(string name, int num)
            : this(num)
        {
            Name = new DataPieceName(name);
        }

        public DataPiece(DataPiece orig)
        {
            Name = orig.Name;
            Numeral = orig.Numeral;
            ViewSerial = orig.ViewSerial;
            // Shares the source's comment dictionary, so a comment added to the copy also appears
            // on the original.
            this.comments = orig.Comments;
        }

        public void AddComment(Comment comment)
        {
            AddComment(null, comment);
        }

        public void AddComment(string key, Comment comment)
        {
            CommentOperations.AddComment(Comments, key, comment);
        }
    }

    public abstract class DataPieceAdapter : DataPiece
    {
        public virtual new string Name
        {
            // Reading before a name is set throws NullReferenceException because the wrapper is
            // still null; Numeral and ViewSerial behave the same way.
            get { return base.Name.Name; }
            set { base.Name = new DataPieceName(value); }
        }

        public virtual new int Numeral
        {
            get { return base.Numeral.Numeral; }
            set { base.Numeral = new DataPieceNumeral(value); }
        }

        public virtual new int ViewSerial
        {
            get { return base.ViewSerial.Numeral; }
            set { base.ViewSerial = new DataPieceNumeral(value); }
        }
       
        public DataPieceAdapter() : base() {  }

        public DataPieceAdapter(string name) : this() {
            Name = name;
        }

        public DataPieceAdapter(int num) : this() {
            Numeral = num;
        }

        /// <summary>
        /// Chains through the int constructor, so the numeral is assigned before the name.
        /// </summary>
        public DataPieceAdapter(string name, int num)
            : this(num)
        {
            Name = name;
        }

        public DataPieceAdapter(DataPieceAdapter orig) : base(orig)
        {

        }
    }
}
