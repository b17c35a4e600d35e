/*
 * Event arguments type that adds no data to EventArgs.
 */
namespace WelroLia.Models;

public class UpdateViewModelEventArgs :  EventArgs
{
    
}
