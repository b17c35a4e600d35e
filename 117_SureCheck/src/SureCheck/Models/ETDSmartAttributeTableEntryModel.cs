/*
 * One SMART attribute row of a drive, with numeric id, name, status and value.
 */
namespace SureCheck.Models
{
  public class ETDSmartAttributeTableEntryModel
  {
    #region Properties

    public int Id { get; set; }

    public string Name { get; set; }

    public int Status { get; set; }

    public int Value { get; set; }

    #endregion
  }
}
