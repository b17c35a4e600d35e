/*
 * Data holder for a test entry: its id, name, stage numbers and staged flag.
 */
namespace WelroLia
{
    public class TestList
    {
        public string Id { get; set; }

        public int Stage { get; set; }
        public int Curr { get; set; }

        public string Name { get; set; }

        public bool IsStaged { get; set; }

    }
}
