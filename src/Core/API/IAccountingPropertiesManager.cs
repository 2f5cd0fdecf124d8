using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.DataAccessLayer.Data;
using System;

namespace VALNEVIK.Huxley.Core.API
{
    /// <summary>
    /// Reads and writes accounting properties through either a raw connection or a data context.
    /// </summary>
    public interface IAccountingPropertiesManager
    {
        /// <summary>
        /// Gets the accounting properties.
        /// </summary>
        /// <param name="connection">The connection.</param>
        IAccountingProperties GetAccountingProperties(IConnection connection);

        /// <summary>
        /// Gets the accounting properties.
        /// </summary>
        /// <param name="context">The DataContext.</param>
        IAccountingProperties GetAccountingProperties(IDataContext context);

        /// <summary>
        /// Updates the accounting properties.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <param name="convertDate">The convert date.</param>
        /// <param name="lastFiscalMonth">The last fiscal month.</param>
        /// <param name="currentFiscalYear">The current fiscal year.</param>
        void UpdateAccountingProperties(IConnection connection, DateTime convertDate, int lastFiscalMonth, int currentFiscalYear, DateTime? lastRolloverDate);

        /// <summary>
        /// Updates the accounting properties.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <param name="convertDate">The convert date.</param>
        /// <param name="lastFiscalMonth">The last fiscal month.</param>
        /// <param name="currentFiscalYear">The current fiscal year.</param>
        void UpdateAccountingProperties(IDataContext ds, DateTime convertDate, int lastFiscalMonth, int currentFiscalYear, DateTime? lastRolloverDate);
    }
}
