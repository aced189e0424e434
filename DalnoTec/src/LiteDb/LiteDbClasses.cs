using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using CodeTecLib;
using DalnoTec.Data;
using DalnoTec.Tools;
using LiteDB;

namespace DalnoTec.LiteDb
{
    /// <summary>
    /// Moves the transactions of a date range (journals with their invoices, vouchers, items and
    /// ledger lines) from the current database to a LiteDB file and back, e.g. into another
    /// year's database.
    /// </summary>
    public class LiteDbClasses
    {
        /// <summary>
        /// Writes every transaction dated from..to (whole days) to file, replacing the file.
        /// </summary>
        public void ExportTransactions(DateTime from, DateTime to, string file, bool withProgress)
        {
            var progress = new CodeTecProgress();
            try
            {
                if (withProgress) progress.StartProgress();
                DateTime start = from.Date, end = to.Date.AddDays(1);
                // Written through memory: under Mono, LiteDB's own file access leaves the data in
                // its log file (file-log.db) and fails to move it into the file.
                var stream = new MemoryStream();
                using (var ctx = Open())
                using (var db = new LiteDatabase(stream, Mapper()))
                {
                    ctx.Configuration.ProxyCreationEnabled = false;
                    Insert(db, ctx.journals.AsNoTracking().Where(s => s.Date >= start && s.Date < end));
                    Insert(db, ctx.invoices.AsNoTracking().Where(s => s.Date >= start && s.Date < end));
                    Insert(db, ctx.vouchers.AsNoTracking().Where(s => s.Date >= start && s.Date < end));
                    Insert(db, ctx.items.AsNoTracking().Where(s => s.Date >= start && s.Date < end));
                    Insert(db, ctx.saccounts.AsNoTracking().Where(s => s.Date >= start && s.Date < end));
                    db.Checkpoint();
                }
                File.WriteAllBytes(file, stream.ToArray());
                if (withProgress) MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, withProgress);
            }
            finally
            {
                if (withProgress) progress.StopProgress();
            }
        }

        /// <summary>
        /// Adds the file's transactions to the current database. A transaction whose number
        /// already exists is skipped, or with updateExisting replaced (its items and ledger lines
        /// too). Account balances and stock quantities are then recalculated.
        /// </summary>
        public void ImportTransactions(string file, bool withProgress, bool updateExisting)
        {
            var progress = new CodeTecProgress();
            try
            {
                if (withProgress) progress.StartProgress();
                using (var db = new LiteDatabase(new MemoryStream(File.ReadAllBytes(file)), Mapper()))
                using (var ctx = Open())
                {
                    var journals = Read<journal>(db);
                    var keys = journals.Select(s => s.TranxNb).ToList();
                    var existing = ctx.journals.Where(s => keys.Contains(s.TranxNb)).ToDictionary(s => s.TranxNb);
                    var tranxNbs = new HashSet<string>(keys.Where(s => updateExisting || !existing.ContainsKey(s)));

                    foreach (var j in journals.Where(s => tranxNbs.Contains(s.TranxNb)))
                        if (existing.TryGetValue(j.TranxNb, out var old)) ctx.Entry(old).CurrentValues.SetValues(j);
                        else ctx.journals.Add(j);

                    var invoices = Read<invoice>(db).Where(s => tranxNbs.Contains(s.TranxNb)).ToList();
                    var invoiceNbs = invoices.Select(s => s.TranxNb).ToList();
                    var oldInvoices = ctx.invoices.Where(s => invoiceNbs.Contains(s.TranxNb)).ToDictionary(s => s.TranxNb);
                    foreach (var i in invoices)
                        if (oldInvoices.TryGetValue(i.TranxNb, out var old)) ctx.Entry(old).CurrentValues.SetValues(i);
                        else ctx.invoices.Add(i);

                    var vouchers = Read<voucher>(db).Where(s => tranxNbs.Contains(s.TranxNb)).ToList();
                    var voucherNbs = vouchers.Select(s => s.TranxNb).ToList();
                    var oldVouchers = ctx.vouchers.Where(s => voucherNbs.Contains(s.TranxNb)).ToDictionary(s => s.TranxNb);
                    foreach (var v in vouchers)
                        if (oldVouchers.TryGetValue(v.TranxNb, out var old)) ctx.Entry(old).CurrentValues.SetValues(v);
                        else ctx.vouchers.Add(v);

                    // Lines get new ids in this database: the file's ids belong to the other one.
                    var nbs = tranxNbs.ToList();
                    ctx.items.RemoveRange(ctx.items.Where(s => nbs.Contains(s.TranxNb)));
                    ctx.saccounts.RemoveRange(ctx.saccounts.Where(s => nbs.Contains(s.TranxNb)));
                    foreach (var i in Read<item>(db).Where(s => tranxNbs.Contains(s.TranxNb)))
                    {
                        i.ID = 0;
                        ctx.items.Add(i);
                    }
                    foreach (var s in Read<saccount>(db).Where(s => tranxNbs.Contains(s.TranxNb)))
                    {
                        s.ID = 0;
                        ctx.saccounts.Add(s);
                    }

                    ctx.SaveChanges();
                }
                MyFunctions.CheckAccounts(false, 0, MyConnection.DbName);
                MyFunctions.CheckStock(false, null, MyConnection.DbName);
                if (withProgress) MyInformation.Msg.ShowOkMessage();
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, withProgress);
            }
            finally
            {
                if (withProgress) progress.StopProgress();
            }
        }

        // The current database is MyConnection.DbName; a rewritten exe.config is read again only
        // on the next start under Mono.
        private static Entities Open()
        {
            var ctx = new Entities();
            ctx.Database.Connection.ConnectionString = MyConnection.ConString(true);
            return ctx;
        }

        private static void Insert<T>(LiteDatabase db, IQueryable<T> rows)
        {
            db.GetCollection<T>(typeof(T).Name).InsertBulk(rows.ToList());
        }

        private static List<T> Read<T>(LiteDatabase db)
        {
            return db.GetCollection<T>(typeof(T).Name).FindAll().ToList();
        }

        private static BsonMapper Mapper()
        {
            // Strings are kept as they are (the columns are not nullable), and only the columns
            // are stored, not the navigation properties.
            var mapper = new BsonMapper { EmptyStringToNull = false, TrimWhitespace = false };
            mapper.ResolveMember = (type, member, memberMapper) =>
            {
                if (!memberMapper.DataType.IsValueType && memberMapper.DataType != typeof(string))
                    memberMapper.FieldName = null;
            };
            mapper.Entity<journal>().Id(s => s.TranxNb, false);
            mapper.Entity<invoice>().Id(s => s.TranxNb, false);
            mapper.Entity<voucher>().Id(s => s.TranxNb, false);
            mapper.Entity<item>().Id(s => s.ID, false);
            mapper.Entity<saccount>().Id(s => s.ID, false);
            return mapper;
        }
    }
}
