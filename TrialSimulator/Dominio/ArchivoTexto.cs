using System.IO;
namespace TrialSimulator.Dominio 
{
    ///<summary>
    /// Esta clase abre el archivo texto donde vamos a guardar los resultados de los ensayos.
    ///</summary>
    public class ArchivoTexto
    {
        /// <summary>
        /// Two ways to build this: with a folder and a file name it opens the file now and keeps
        /// the writer for escribirArchivo; with one full path it opens nothing until
        /// escribirArchivo2.
        /// </summary>
        private string path;
        private FileStream arch;
        private StreamWriter sw;
        public ArchivoTexto(string camino, string nomArchivo)
        {
            path= camino;
            // The path is joined by plain concatenation, so camino must already end with a
            // separator. FileMode.Create empties any file that is already there.
            arch = new FileStream(path + nomArchivo, FileMode.Create, FileAccess.Write);
            sw = new StreamWriter(arch);
        }//constructor del archivo dos parametros por si cambiara de nombre en el directorio
        public ArchivoTexto(string caminoNomArchivo)
        {
            path=caminoNomArchivo;
            
        }//constructor por si cambiara de nombre en el directorio
        public void escribirArchivo2(string texto)
        {
            // Each call recreates the file, so only the last text written stays in it.
            arch = new FileStream(path, FileMode.Create, FileAccess.Write);
            sw = new StreamWriter(arch);
            sw.WriteLine(texto);
            sw.Close();
            arch.Close();
        }
        public void escribirArchivo(string texto)
        {
            // Needs the two-argument constructor; after the one-argument constructor sw is still
            // null here.
            sw.WriteLine(texto);
        }
        public void cerrarArchivo()
        {
            sw.Close();
            arch.Close();
        }
    }
}
