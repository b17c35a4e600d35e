/*
 * Holds a pass flag plus the expected and actual drag-and-drop test lists.
 */
namespace WelroLia;

public class DragAndDropEventArgs
{
    public bool Result;

    public DragNDropTest[] Expected;

    public DragNDropTest[] Actual;
}
