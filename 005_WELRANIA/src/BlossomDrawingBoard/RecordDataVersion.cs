/*
 * The version of the recorded whiteboard data format, stored as one byte; 2 is the only version
 * defined.
 */
namespace BlossomDrawingBoard
{
    public enum RecordDataVersion : byte
    {
        VERSION_2 = 2,
    }
}
