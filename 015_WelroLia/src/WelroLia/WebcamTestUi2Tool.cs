/*
 * Plain event argument type that carries a device's description, id, index and name.
 */
using System;

namespace WelroLia;

internal class WebcamTestUi2Tool : EventArgs
{
    public string Description { get; set; }
    public string DeviceId { get; set; }
    public int Index { get; set; }
    public string Name { get; set; }
}
