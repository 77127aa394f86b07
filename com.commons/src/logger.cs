using System.IO;
using System.Reflection;
using log4net.Config;
namespace com.commons
{
    public class logger
    {
        public static log4net.ILog log;
        static logger()
        {
            // Runs once in the static constructor, so every user of logger.log shares one logger,
            // named after the calling assembly.
            log = log4net.LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            // Looks beside this assembly for the caller's module name plus ".config", e.g.
            // app.exe.config.
            FileInfo finfo = new FileInfo(Path.Combine(folder, Assembly.GetCallingAssembly().GetModules()[0].Name + ".config"));
            // Watching reapplies the settings whenever that file changes.
            XmlConfigurator.ConfigureAndWatch(finfo);
        }
    }
}
