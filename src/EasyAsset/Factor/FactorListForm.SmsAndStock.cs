/*
 * Builds SMS messages for the invoices selected in FactorListView, deletes an invoice, and records
 * the matching stock-exit documents, all through the shared DatabaseHelper.Connection.
 * SendSmsMessages reads the selected documents in one query and fills each message from the
 * configured SMS template by text replacement, then hands the shared smsMessages list to
 * SMSSendingForm. DeleteSelectedFactor runs a delete command and then RecordFactorStockMovements
 * on the same open connection before closing it and reloading the list. RecordFactorStockMovements
 * and RemoveFactorStock do work only under the AccountingPlus or AS software setting, and branch
 * on Utils.DisplayData.AutoStore.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using AssetManager.Setup;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianCalendarUtils;
using Persistence;
using Strings;
using InvoiceFigures;

// ReSharper disable All

namespace EasyAsset.Factor
{
    public partial class FactorListForm : LocalForm
    {
        private void SendSmsMessages(object c, EventArgs e)
        {
            // The first SMS section accepted by MatchesDocType supplies the template; if none
            // matches, rule is null and the filled text starts from an empty string.
            var rule = Array.Find(AppSettings.SmsSections, MatchesDocType);
            // smsMessages is form state shared with the sending dialog, so it is emptied first to
            // keep messages from an earlier click out of this batch.
            smsMessages.Clear();
            var docs = "0";
            // Each selected row's Tag (the document id) is added to the docs text together with
            // DocumentCode and fixed ",0" pieces.
            for (var i = 0; i < FactorListView.SelectedItems.Count; i++)
            {
                docs += DocumentCode + ",0," + FactorListView.SelectedItems[i].Tag + ",0";
            }

            // The last three characters are cut off before docs ends the query text.
            docs = docs.Substring(0, docs.Length - 3);

            Utils.OpenConnection();
            // The query is assembled from string-table fragments with DocumentCode placed between
            // them, and the reader stays open until every row is processed.
            var mReader = new OleDbCommand(
                StringTable.DecodeString(84961653 ^ 85505617) + DocumentCode +
                StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053289864) + DocumentCode +
                StringTable.DecodeString(289490046 ^ 290039000) + DocumentCode +
                StringTable.DecodeString(-938734202 + 1162224 ^ -938137138) + DocumentCode +
                StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793384448) + DocumentCode +
                StringTable.DecodeString(1111396599 ^ 1110864223) + DocumentCode +
                StringTable.DecodeString(-(-403850366) ^ 404399510) + docs,
                DatabaseHelper.Connection).ExecuteReader();
            while (mReader.Read())
            {
                // A row with an empty p5 value gets a message with blank text, sent to the number
                // in p3 rather than the mobile column used below.
                if (mReader["p5"].ToString() == "")
                    smsMessages.Add(new SMSMessage(mReader["p3"].ToString().Trim(), mReader["name"].ToString(), ""));
                else
                {
                    // Each placeholder token in the template is replaced by a column value; tokens
                    // absent from the template leave the text unchanged.
                    var result = rule != null ? rule.Text : "";
                    result = result.Replace(StringTable.DecodeString(1938386198 ^ 1938452920), mReader["name"].ToString());
                    result = result.Replace(StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053561308), mReader["ownername"].ToString());
                    result = result.Replace(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973840223), mReader["Code"].ToString());
                    // The date column is cast straight to DateTime and formatted as a Persian
                    // display date.
                    result = result.Replace(StringTable.DecodeString(1124414456 ^ 1124478720),
                        PersianDateConverter.FormatDisplayDate((DateTime) mReader[DocumentCode + "p5"]));
                    // The bscnt value is parsed as a double and written through
                    // Utils.ToNumberString.
                    result = result.Replace(StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400519142),
                        Utils.ToNumberString(double.Parse(mReader[DocumentCode + "bscnt"].ToString()), true));
                    result = result.Replace(StringTable.DecodeString(-962317642 ^ -962121742), mReader[DocumentCode + "bsg"].ToString());
                    result = result.Replace(StringTable.DecodeString(819603054 << 1 ^ 1639403936), mReader[DocumentCode + "bss"].ToString());
                    // This placeholder is filled with today's date, not a document date.
                    result = result.Replace(StringTable.DecodeString(541631300 ^ 541834978), PersianDateConverter.FormatDisplayDate(DateTime.Today));

                    if (docType == DocTypes.SellFactor)
                    {
                        // The balance placeholder is filled only for sell invoices under the two
                        // accounting software settings; otherwise the token stays in the text as
                        // written.
                        if (AppSettings.SelectedSoftware == Constants.Softwares.Accounting || AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus)
                        {
                            // A negative balance becomes its positive amount and any other balance
                            // becomes zero; for example -1500 gives 1500 and 200 gives 0.
                            var mali = ItemNameBuilder.CalculateSellDocMali(int.Parse(mReader["id"].ToString()));
                            if (mali < 0)
                            {
                                mali *= -1;
                            }
                            else
                            {
                                mali = 0;
                            }


                            result = result.Replace(StringTable.DecodeString(1145250158 ^ 1145060522), Utils.ToNumberString(mali, true));
                        }
                    }

                    // Messages built from the template go to the mobile column.
                    smsMessages.Add(new SMSMessage(mReader["mobile"].ToString().Trim(), mReader["name"].ToString(), result));
                }
            }

            // The reader is closed before the connection, because the connection cannot be closed
            // cleanly while a reader is still using it.
            mReader.Close();
            DatabaseHelper.Connection.Close();

            // The dialog is modal, so the handler returns only after sending finishes or is
            // cancelled.
            new SMSSendingForm(smsMessages).ShowDialog();
        }

        private void OnAdditionalDataClick(object c, EventArgs e)
        {
        }

        private void DeleteSelectedFactor(object c, EventArgs e)
        {
            // Without edit access, nothing is deleted.
            if (!currentAccess.HasAccess(AccessRules.Edit, true))
            {
                return;
            }

            if (MessageBoxFa.Show("ÇíÇ ãØãÆä åÓÊíÏ ÇÓäÇÏ ÇäÊÎÇÈ ÔÏå ÑÇ ÍÐÝ äãÇííÏÿ", "Ç¡Ñ¡ÏÑ",
                MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.No)
            {
                return;
            }

            // Only the first selected row is deleted, even when several rows are selected.
            var id = (int) FactorListView.SelectedItems[0].Tag;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand(StringTable.DecodeString(137152807 ^ 136588239) + User.CurrentUser.ID +
                   StringTable.DecodeString(1914569522 ^ 1914101838) + id);
            // This call runs while the connection is still open and before LoadList, because it
            // reads the selected row's Tag again.
            RecordFactorStockMovements();
            DatabaseHelper.Connection.Close();
            LoadList();
        }

        private void RecordFactorStockMovements()
        {
            if (AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSettings.SelectedSoftware == Constants.Softwares.AS)
            {
                // With AutoStore set to 2, an exit document is written for the invoice's items;
                // any other setting does nothing here.
                if (Utils.DisplayData.AutoStore == 2)
                {
                    // The items of the invoice are copied into four parallel lists, which stay
                    // aligned by index for the insert loop below.
                    var factorCode = (int) FactorListView.SelectedItems[0].Tag;
                    var rowNumbers = new List<int>();
                    var itemCodes = new List<string>();
                    var counts = new List<double>();
                    var storeCodes = new List<string>();
                    var sql = @"select RowNumber,SubCode,Nam,StoreCode,
							Cnt,BedehBes,HesabCode from
							Tf1.FactorItems where FactorCode=" + factorCode + @"
							";
                    var dataReader = new OleDbCommand(sql, DatabaseHelper.Connection
                        ).ExecuteReader();
                    while (dataReader.Read())
                    {
                        rowNumbers.Add((int) dataReader["RowNumber"]);
                        itemCodes.Add(dataReader["SubCode"].ToString());
                        counts.Add(double.Parse(dataReader["Cnt"].ToString()));
                        storeCodes.Add(dataReader["StoreCode"].ToString());
                    }

                    dataReader.Close();

                    // An invoice with no items creates no exit document and leaves its FactorSell
                    // row in place.
                    if (rowNumbers.Count == 0)
                    {
                        return;
                    }

                    // These defaults are used when the invoice has no FactorSell header row: store
                    // code 0, empty DocMali and today's date.
                    var orginalStoreCode = 0;
                    var docMali = "";
                    var date = DateTime.Today;


                    sql = @"select  StoreCode, DocMali,Cast(DocDate as Date)  as docDate from Tf1.FactorSell
                        where DocCode=" + factorCode;
                    dataReader = new OleDbCommand(sql, DatabaseHelper.Connection).
                        ExecuteReader();
                    if (dataReader.HasRows)
                    {
                        dataReader.Read();
                        orginalStoreCode =
                            int.Parse(dataReader["StoreCode"].ToString());
                        docMali = dataReader["DocMali"].ToString();
                        date = DateTime.Parse(dataReader["docDate"].ToString());
                    }

                    dataReader.Close();
                    // The sell header row is deleted after its values have been read.
                    sql = @"Delete from Tf1.FactorSell  Where DocCode=" + factorCode;
                    DatabaseHelper.ExecuteCommand(sql);

                    // id and cd are the current maximum Id and Code in ExitDoc, taken as they are
                    // without adding one, and reused for every item row.
                    sql = @"Select IsNull(Max(Id),0) from Tf1.ExitDoc";
                    var id = (int) DatabaseHelper.ExecuteScalarQuery(sql);
                    sql = @"Select Max(Code) from Tf1.ExitDoc";
                    var cd = Convert.ToString(DatabaseHelper.ExecuteScalarQuery(sql));

                    sql = @"Select Max(DocNum)  from Tf1.ExitDoc";
                    int docNum;

                    // When ExitDoc is empty, Max returns no number, the cast throws, and numbering
                    // starts at 1.
                    try
                    {
                        docNum = (int) DatabaseHelper.ExecuteScalarQuery(sql) + 1; 
                    }catch {
                        docNum = 1;
                    }

                    var str = DatabaseHelper.GetNextFactorNumber("Docs"
                        , "Cast(Code as int)", "DC",
                        "DC", Constants.FactorPatterns.Exit);
                    // OleDb binds parameters by position rather than by name, so the order of the
                    // AddWithValue calls below is what pairs values with placeholders.
                    sql = @" Insert into Tf1.ExitDoc 
						(Id,SadNo,Cd,Nam,Mali1,
						Mali2,Irt1,Irt2,Rt,Bs,Bd,Bsn,Bsn1,
						Bss,Tafsil,Tafsili,Tafsil2,Tafsil3,
						StatuteCode,DocDate,DocNum,BdCnt,
						BsCnt,DebitVarz,CreditVarz,DocCode)
						values(@Id,@Cd,@Cd,@Nam,0,
						0,0,0,0,1,1,
						1,1,2,0,0,0,0,
						@StatuteCode,@DocDate,@DocNum,0,
						0,0,0,0)
						";
                    var dbCommand = new OleDbCommand(sql, DatabaseHelper.Connection);
                    dbCommand.Parameters.AddWithValue(StringTable.DecodeString(-356551283 ^ -357044427), docNum);
                    dbCommand.Parameters.AddWithValue(StringTable.DecodeString(727012082 + 441164427 ^ 1168666551), str);
                    dbCommand.Parameters.AddWithValue(StringTable.DecodeString(-1284915298 << 1 ^ 1725081366), orginalStoreCode);
                    dbCommand.Parameters.AddWithValue(StringTable.DecodeString(132748262 ^ 132669230), docMali);
                    dbCommand.Parameters.AddWithValue(StringTable.DecodeString(173215339 ^ 173773967), date);
                    dbCommand.Parameters.AddWithValue(StringTable.DecodeString(-(-1942761455) ^ 1942271253), factorCode);
                    dbCommand.Parameters.AddWithValue(StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499329643), User.CurrentUser.ID);
                    dbCommand.ExecuteNonQuery();
                    sql = @" Select IsNull(Max(RowNumber),0) from
								Tf1.FactorDocs
								";
                    var rowNumber = 0;
                    // If the scalar cannot be cast, rowNumber stays 0 and item rows are numbered
                    // from 1.
                    try
                    {
                        rowNumber = (int) DatabaseHelper.ExecuteScalarQuery(sql);
                    }catch {
                    }
                    for (var i = 0; i < rowNumbers.Count; i++)
                    {
                        // Row numbers continue from the existing maximum; for example, a maximum
                        // of 40 and three items gives rows 41, 42 and 43.
                        rowNumber++;
                        sql = @"Insert into Tf1.FactorDocs
							(RowNumber,Id,Code,ItemCode,NimCode,
							Cnt,NewStoreCode,PreStoreCode,DocCode,
							DocNum,InsertUser) 
							values(@RowNumber,@Id,1,
							@Code,@NimCode,@Cnt,0,@NewCode,@DocCode,
							@DocNum,@InsertUser)
							";
                        var dbCommand2 = new OleDbCommand(sql, DatabaseHelper.Connection);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(110300923 - -662660890 ^ 773516079), rowNumber);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(1596598874 ^ 1596109026), docNum);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(-1351549043 ^ -1351424383), rowNumbers[i]);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(-1016157032 ^ -1016284962), itemCodes[i]);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(1009080496 >> 6 ^ 16255034), counts[i]);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(-1351549043 ^ -1351435107), id);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(1157187321 ^ 1156701071), cd);
                        dbCommand2.Parameters.AddWithValue(StringTable.DecodeString(541631300 ^ 541081290), storeCodes[i]);
                        dbCommand2.ExecuteNonQuery();
                        // Each insert is followed by a 10 ms pause, so the loop takes at least 10
                        // ms per item.
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }
        }

        private void RemoveFactorStock(int id)
        {
            // Pre-sell invoices leave stock untouched.
            if (docType == DocTypes.PreSellFactor) return;
            if (AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppSettings.SelectedSoftware == Constants.Softwares.AS)
            {
                var trueWhere = "";
                string sql = "";
                // DocumentCode chooses the table suffix; a code outside these four cases leaves
                // trueWhere empty and it is still placed into the SQL.
                switch (DocumentCode)
                {
                    case "Tf1":
                        trueWhere = "m10";
                        break;
                    case "Has1":
                        trueWhere = "m20";
                        break;
                    case "Klp1":
                        trueWhere = "m30";
                        break;
                    case "Ah1":
                        trueWhere = "m40";
                        break;
                }

                if (Utils.DisplayData.AutoStore == 2)
                {
                    var docCode = 0;
                    // The linked stock document code is looked up by invoice id; if the lookup
                    // fails or its result cannot be cast, docCode stays 0.
                    sql = StringTable.DecodeString(-1213667299 ^ -1213566061) + trueWhere +
                          StringTable.DecodeString(1792294601 >> 1 ^ 895678714) + trueWhere +
                          StringTable.DecodeString(1145250158 ^ 1145816796) + id;
                    try
                    {
                        docCode = (int) DatabaseHelper.ExecuteScalarQuery(sql);
                    }
                    catch
                    {
                    }

                    // Both stock delete commands run only when a linked document was found.
                    if (docCode != 0)
                    {
                        DatabaseHelper.ExecuteCommand(StringTable.DecodeString(352834307 ^ 352655149) + trueWhere +
                                                      StringTable.DecodeString(727012082 + 441164427 ^ 1168642719) + trueWhere +
                                                      StringTable.DecodeString(-160561836 ^ -160655196) + docCode);

                        DatabaseHelper.ExecuteCommand(StringTable.DecodeString(1528483028 << 6 ^ -961416914) + trueWhere +
                                                      StringTable.DecodeString(-489308932 ^ -488807686) + trueWhere +
                                                      StringTable.DecodeString(-(-1547328372) ^ 1547224708) + docCode);
                    }
                }
                else
                {
                    // Without automatic stock documents, a single command removes the rows
                    // directly by invoice id.
                    DatabaseHelper.ExecuteCommand(StringTable.DecodeString(-398828429 ^ -398944131) + trueWhere +
                                                  StringTable.DecodeString(~422466134 ^ -421968479) + id);
                }
            }
        }

        private void ApplySearchFilter(object c, EventArgs e)
        {
            // The list stays hidden while ApplyFilter runs; if ApplyFilter throws, it stays
            // hidden.
            FactorListView.Visible = false;
            ApplyFilter();
            FactorListView.Visible = true;
        }
    }
}
