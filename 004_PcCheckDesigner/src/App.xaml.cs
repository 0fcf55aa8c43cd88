 using System.Windows;

 namespace PcCheckDesigner
 {
     /// <summary>
     /// Interaction logic for App.xaml
     /// </summary>
     public partial class App : Application
     {
     }

 }
