/*
 * Internal contract for items carrying a settable name, numeral and view serial.
 */
namespace TELLARA
{
    internal interface IDataPiece
    {
        DataPieceName Name { get; set; }
        DataPieceNumeral Numeral { get; set; }
        DataPieceNumeral ViewSerial { get; set; }
        } 
    }
