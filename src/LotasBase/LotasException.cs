using System;

namespace Quatevia.LotasBase.Common
{
    /// <summary>
    /// Classe qui étend la classe Exeption, son but est de récupérer les requêtes SQL exécutées au moment ou l'exception a été produite
    /// </summary>
    public class LotasException : Exception
    {
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="message">Message de l'exception</param>
        /// <param name="innerException">Exception d'origine</param>
        public LotasException(string message, Exception innerException, string Context)
            : base(message, innerException)
        {
            // Logging happens at construction, even if the exception is never thrown.
            // innerException must not be null, because its stack trace is read.
            LogManager.fatal("EXCEPTION : " + message);
            LogManager.fatal("CONTEXT : " + Context);
            LogManager.fatal("STACK_TRACE : " + innerException.StackTrace);
        }
    }
}
