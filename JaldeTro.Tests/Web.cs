using System.Globalization;
using System.Threading;

namespace JaldeTro.Tests
{
    /// <summary>Cada prueba corre en es-ES, como la web.</summary>
    public abstract class Web
    {
        /// <summary>
        /// xUnit creates an instance per test, so this runs before every test.
        /// </summary>
        protected Web()
        {
            // es-ES makes comma decimals and day-first dates parse and print as the code expects.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
        }
    }
}
