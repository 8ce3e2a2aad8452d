namespace ExportXDChartToPDF119194
{
    public partial class App : System.Windows.Application
    {
    }
}
