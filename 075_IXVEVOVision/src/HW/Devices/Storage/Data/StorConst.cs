/*
 * Derives from TaskNames without adding members; its constructor only runs the base constructor.
 */
using IXVEVO.Vision.Models.CDX;

namespace IXVEVO.Vision.HW.Devices.Storage.Data
{
    public class StorConst : TaskNames
    {
        public StorConst() : base() { }
    }
}
