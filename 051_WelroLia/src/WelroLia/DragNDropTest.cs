/*
 * One drag-and-drop entry, identified by its name and completion text.
 */
namespace WelroLia;

public class DragNDropTest
{
    public string Name;

    public string Completion;
}
