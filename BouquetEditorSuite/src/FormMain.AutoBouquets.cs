/*
 * Builds bouquet rows automatically from ChannelData's "service" table, grouped by one property of
 * each service. Each of the five handlers keeps services whose servicetype equals an entry of the
 * comma-separated TB_TypeFilter text, copies their fields into a new "bouquet" row, and takes that
 * row's filename from AddBouquet, given a grouping name and "Radio" for type 2 or "TV" otherwise.
 * Only the grouping name differs: category, language, provider, satellite name or orbital
 * position, or the localized "New". Matched services get the localized "Yes" in their bouquet
 * column, and any exception ends the walk with a message box and an ErrorLog entry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Groups services by their category column; each matching service yields one bouquet row
        /// whose filename comes from AddBouquet with the category text, and a DBNull category
        /// becomes an empty string through ToString.
        /// </summary>
        private void MI_CategoryBouquet_Click(object sender, EventArgs e)
        {
            try
            {
                BouquetList.Clear();

                // Walks every service row by index; only the bouquet column of the service table
                // is written inside the loop, so its row count stays fixed while the bouquet table
                // grows.
                for (int Counter = 0; Counter <= ChannelData.Tables["service"].Rows.Count - 1; Counter++)
                {
                    // The filter is split again for each service row, and entries are used exactly
                    // as typed between the commas, e.g. "1,2" gives "1" and "2"; nothing is
                    // trimmed, and an empty box gives a single empty entry.
                    string[] STypeFilter = TB_TypeFilter.Text.Split(',');
                    for (int SIndex = 0; SIndex <= STypeFilter.Length - 1; SIndex++)
                    {
                        // Equality uses Visual Basic object comparison with binary rather than
                        // text string comparison, so a string entry can be checked against a
                        // servicetype value of another type; an entry that cannot be compared can
                        // throw and land in the catch below.
                        if (Operators.ConditionalCompareObjectEqual(STypeFilter[SIndex], ChannelData.Tables["service"].Rows[Counter]["servicetype"], false))
                        {
                            // NewRow only creates a detached row with the bouquet table's columns;
                            // it joins the table at the InsertAt call further down, so an
                            // exception before that point adds no partial row.
                            DataRow NewRow = ChannelData.Tables["bouquet"].NewRow();

                            NewRow["piconexist"] = ChannelData.Tables["service"].Rows[Counter]["piconexist"];
                            NewRow["name"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["orbitalposition"] = ChannelData.Tables["service"].Rows[Counter]["orbitalposition"];
                            NewRow["transponderid"] = ChannelData.Tables["service"].Rows[Counter]["transponderid"];
                            NewRow["serviceid"] = ChannelData.Tables["service"].Rows[Counter]["serviceid"];
                            NewRow["networkid"] = ChannelData.Tables["service"].Rows[Counter]["networkid"];
                            NewRow["servicetype"] = ChannelData.Tables["service"].Rows[Counter]["servicetype"];
                            NewRow["namespace"] = ChannelData.Tables["service"].Rows[Counter]["namespace"];
                            // channelname starts as a copy of the service name, the same value put
                            // into name.
                            NewRow["channelname"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["flags"] = "0";
                            NewRow["serviceindex"] = ChannelData.Tables["service"].Rows[Counter]["serviceindex"];

                            // Type 2 files the row under a Radio bouquet and every other matching
                            // type under TV, e.g. filter "1,2" sends type 1 services to TV and
                            // type 2 services to Radio.
                            if (Conversions.ToDouble(STypeFilter[SIndex]) == 2)
                            {
                                NewRow["filename"] = AddBouquet(ChannelData.Tables["service"].Rows[Counter]["category"].ToString(), "Radio");
                            }
                            else
                            {
                                NewRow["filename"] = AddBouquet(ChannelData.Tables["service"].Rows[Counter]["category"].ToString(), "TV");
                            }

                            NewRow["piconfile"] = ChannelData.Tables["service"].Rows[Counter]["piconfile"];
                            // Marks the source service with the localized "Yes" so the service
                            // table shows it now sits in a bouquet.
                            ChannelData.Tables["service"].Rows[Counter]["bouquet"] = Language.GetString("Yes");

                            // Each row is inserted at Count - 1, just before the row that is
                            // currently last, with 0 used for an empty table. Traced: existing
                            // rows [A], then X gives [X, A] and Y gives [X, Y, A]; starting empty,
                            // X gives [X], Y gives [Y, X] and Z gives [Y, Z, X].
                            int Index = ChannelData.Tables["bouquet"].Rows.Count - 1;
                            if (Index == -1) Index = 0;
                            ChannelData.Tables["bouquet"].Rows.InsertAt(NewRow, Index);
                            // Stops scanning filter entries once one matches, so a service is
                            // added once even when its type appears twice in the filter, as in
                            // "1,1".
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the walk lands here; rows already inserted and services already
                // marked stay in place, and only the localized error box and the ErrorLog entry
                // report it.
                Interaction.MsgBox(Language.GetString("AddCategoryBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ErrorLog("AddCategoryBouquetError", ex.Message);
            }
        }

        /// <summary>
        /// Same steps as the category handler, but grouped by the service's language column, and
        /// its failures are reported under the AddLanguageBouquetError key.
        /// </summary>
        private void MI_CountryBouquet_Click(object sender, EventArgs e)
        {
            try
            {
                BouquetList.Clear();

                for (int Counter = 0; Counter <= ChannelData.Tables["service"].Rows.Count - 1; Counter++)
                {
                    string[] STypeFilter = TB_TypeFilter.Text.Split(',');
                    for (int SIndex = 0; SIndex <= STypeFilter.Length - 1; SIndex++)
                    {
                        if (Operators.ConditionalCompareObjectEqual(STypeFilter[SIndex], ChannelData.Tables["service"].Rows[Counter]["servicetype"], false))
                        {
                            DataRow NewRow = ChannelData.Tables["bouquet"].NewRow();

                            NewRow["piconexist"] = ChannelData.Tables["service"].Rows[Counter]["piconexist"];
                            NewRow["name"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["orbitalposition"] = ChannelData.Tables["service"].Rows[Counter]["orbitalposition"];
                            NewRow["transponderid"] = ChannelData.Tables["service"].Rows[Counter]["transponderid"];
                            NewRow["serviceid"] = ChannelData.Tables["service"].Rows[Counter]["serviceid"];
                            NewRow["networkid"] = ChannelData.Tables["service"].Rows[Counter]["networkid"];
                            NewRow["servicetype"] = ChannelData.Tables["service"].Rows[Counter]["servicetype"];
                            NewRow["namespace"] = ChannelData.Tables["service"].Rows[Counter]["namespace"];
                            NewRow["channelname"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["flags"] = "0";
                            NewRow["serviceindex"] = ChannelData.Tables["service"].Rows[Counter]["serviceindex"];

                            // The language text names the bouquet, with Radio for type 2 and TV
                            // for any other matched type.
                            if (Conversions.ToDouble(STypeFilter[SIndex]) == 2)
                            {
                                NewRow["filename"] = AddBouquet(ChannelData.Tables["service"].Rows[Counter]["language"].ToString(), "Radio");
                            }
                            else
                            {
                                NewRow["filename"] = AddBouquet(ChannelData.Tables["service"].Rows[Counter]["language"].ToString(), "TV");
                            }

                            NewRow["piconfile"] = ChannelData.Tables["service"].Rows[Counter]["piconfile"];
                            ChannelData.Tables["service"].Rows[Counter]["bouquet"] = Language.GetString("Yes");

                            // Same insert-before-last placement as traced in the category handler.
                            int Index = ChannelData.Tables["bouquet"].Rows.Count - 1;
                            if (Index == -1) Index = 0;
                            ChannelData.Tables["bouquet"].Rows.InsertAt(NewRow, Index);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(Language.GetString("AddLanguageBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ErrorLog("AddLanguageBouquetError", ex.Message);
            }
        }

        /// <summary>
        /// Same steps as the category handler, grouped by the provider column; a DBNull provider
        /// yields an empty name through ToString.
        /// </summary>
        private void MI_ProviderBouquet_Click(object sender, EventArgs e)
        {
            try
            {
                BouquetList.Clear();

                for (int Counter = 0; Counter <= ChannelData.Tables["service"].Rows.Count - 1; Counter++)
                {
                    string[] STypeFilter = TB_TypeFilter.Text.Split(',');
                    for (int SIndex = 0; SIndex <= STypeFilter.Length - 1; SIndex++)
                    {
                        if (Operators.ConditionalCompareObjectEqual(STypeFilter[SIndex], ChannelData.Tables["service"].Rows[Counter]["servicetype"], false))
                        {
                            DataRow NewRow = ChannelData.Tables["bouquet"].NewRow();

                            NewRow["piconexist"] = ChannelData.Tables["service"].Rows[Counter]["piconexist"];
                            NewRow["name"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["orbitalposition"] = ChannelData.Tables["service"].Rows[Counter]["orbitalposition"];
                            NewRow["transponderid"] = ChannelData.Tables["service"].Rows[Counter]["transponderid"];
                            NewRow["serviceid"] = ChannelData.Tables["service"].Rows[Counter]["serviceid"];
                            NewRow["networkid"] = ChannelData.Tables["service"].Rows[Counter]["networkid"];
                            NewRow["servicetype"] = ChannelData.Tables["service"].Rows[Counter]["servicetype"];
                            NewRow["namespace"] = ChannelData.Tables["service"].Rows[Counter]["namespace"];
                            NewRow["channelname"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["flags"] = "0";
                            NewRow["serviceindex"] = ChannelData.Tables["service"].Rows[Counter]["serviceindex"];

                            if (Conversions.ToDouble(STypeFilter[SIndex]) == 2)
                            {
                                NewRow["filename"] = AddBouquet(ChannelData.Tables["service"].Rows[Counter]["provider"].ToString(), "Radio");
                            }
                            else
                            {
                                NewRow["filename"] = AddBouquet(ChannelData.Tables["service"].Rows[Counter]["provider"].ToString(), "TV");
                            }

                            NewRow["piconfile"] = ChannelData.Tables["service"].Rows[Counter]["piconfile"];
                            ChannelData.Tables["service"].Rows[Counter]["bouquet"] = Language.GetString("Yes");

                            // Inserted just before the current last bouquet row, or at 0 when the
                            // table is empty.
                            int Index = ChannelData.Tables["bouquet"].Rows.Count - 1;
                            if (Index == -1) Index = 0;
                            ChannelData.Tables["bouquet"].Rows.InsertAt(NewRow, Index);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(Language.GetString("AddProviderBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ErrorLog("AddProviderBouquetError", ex.Message);
            }
        }

        /// <summary>
        /// Groups services by satellite; unlike the other handlers, the bouquet name is chosen in a
        /// separate step before AddBouquet is called.
        /// </summary>
        private void MI_SatelliteBouquet_Click(object sender, EventArgs e)
        {
            try
            {
                BouquetList.Clear();

                for (int Counter = 0; Counter <= ChannelData.Tables["service"].Rows.Count - 1; Counter++)
                {
                    string[] STypeFilter = TB_TypeFilter.Text.Split(',');
                    for (int SIndex = 0; SIndex <= STypeFilter.Length - 1; SIndex++)
                    {
                        if (Operators.ConditionalCompareObjectEqual(STypeFilter[SIndex], ChannelData.Tables["service"].Rows[Counter]["servicetype"], false))
                        {

                            DataRow NewRow = ChannelData.Tables["bouquet"].NewRow();

                            NewRow["piconexist"] = ChannelData.Tables["service"].Rows[Counter]["piconexist"];
                            NewRow["name"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["orbitalposition"] = ChannelData.Tables["service"].Rows[Counter]["orbitalposition"];
                            NewRow["transponderid"] = ChannelData.Tables["service"].Rows[Counter]["transponderid"];
                            NewRow["serviceid"] = ChannelData.Tables["service"].Rows[Counter]["serviceid"];
                            NewRow["networkid"] = ChannelData.Tables["service"].Rows[Counter]["networkid"];
                            NewRow["servicetype"] = ChannelData.Tables["service"].Rows[Counter]["servicetype"];
                            NewRow["namespace"] = ChannelData.Tables["service"].Rows[Counter]["namespace"];
                            NewRow["channelname"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["flags"] = "0";
                            NewRow["serviceindex"] = ChannelData.Tables["service"].Rows[Counter]["serviceindex"];

                            string SBouquetFileName = string.Empty;
                            // Falls back to the orbitalposition value converted to text when
                            // satname is DBNull, so services without a named satellite still get a
                            // bouquet named by their position; the == test compares references,
                            // which works because DBNull.Value is the single DBNull instance.
                            if (ChannelData.Tables["service"].Rows[Counter]["satname"] == DBNull.Value)
                            {
                                SBouquetFileName = Conversions.ToString(ChannelData.Tables["service"].Rows[Counter]["orbitalposition"]);
                            }
                            else
                            {
                                // The satellite's name from satellites.xml names the bouquet.
                                SBouquetFileName = Conversions.ToString(ChannelData.Tables["service"].Rows[Counter]["satname"]);
                            }

                            // The chosen satellite name or position goes to AddBouquet with Radio
                            // for type 2 and TV for any other matched type.
                            if (Conversions.ToDouble(STypeFilter[SIndex]) == 2)
                            {
                                NewRow["filename"] = AddBouquet(SBouquetFileName, "Radio");
                            }
                            else
                            {
                                NewRow["filename"] = AddBouquet(SBouquetFileName, "TV");
                            }

                            NewRow["piconfile"] = ChannelData.Tables["service"].Rows[Counter]["piconfile"];
                            ChannelData.Tables["service"].Rows[Counter]["bouquet"] = Language.GetString("Yes");

                            int Index = ChannelData.Tables["bouquet"].Rows.Count - 1;
                            if (Index == -1) Index = 0;
                            ChannelData.Tables["bouquet"].Rows.InsertAt(NewRow, Index);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(Language.GetString("AddSatelliteBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ErrorLog("AddSatelliteBouquetError", ex.Message);
            }
        }

        /// <summary>
        /// Adds only services flagged as new, all under the localized "New" name, split into Radio
        /// or TV by service type.
        /// </summary>
        private void MI_NewChannelBoquet_Click(object sender, EventArgs e)
        {
            try
            {
                BouquetList.Clear();

                for (int Counter = 0; Counter <= ChannelData.Tables["service"].Rows.Count - 1; Counter++)
                {
                    string[] STypeFilter = TB_TypeFilter.Text.Split(',');
                    for (int SIndex = 0; SIndex <= STypeFilter.Length - 1; SIndex++)
                    {
                        // Both tests must pass: the type must match a filter entry, and the
                        // service's new column must equal Language.GetString("Yes") as it returns
                        // at the time of the click.
                        if (Operators.ConditionalCompareObjectEqual(STypeFilter[SIndex], ChannelData.Tables["service"].Rows[Counter]["servicetype"], false) && Operators.ConditionalCompareObjectEqual(ChannelData.Tables["service"].Rows[Counter]["new"], Language.GetString("Yes"), false))
                        {
                            DataRow NewRow = ChannelData.Tables["bouquet"].NewRow();

                            NewRow["piconexist"] = ChannelData.Tables["service"].Rows[Counter]["piconexist"];
                            NewRow["name"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["orbitalposition"] = ChannelData.Tables["service"].Rows[Counter]["orbitalposition"];
                            NewRow["transponderid"] = ChannelData.Tables["service"].Rows[Counter]["transponderid"];
                            NewRow["serviceid"] = ChannelData.Tables["service"].Rows[Counter]["serviceid"];
                            NewRow["networkid"] = ChannelData.Tables["service"].Rows[Counter]["networkid"];
                            NewRow["servicetype"] = ChannelData.Tables["service"].Rows[Counter]["servicetype"];
                            NewRow["namespace"] = ChannelData.Tables["service"].Rows[Counter]["namespace"];
                            NewRow["channelname"] = ChannelData.Tables["service"].Rows[Counter]["name"];
                            NewRow["flags"] = "0";
                            NewRow["serviceindex"] = ChannelData.Tables["service"].Rows[Counter]["serviceindex"];

                            if (Conversions.ToDouble(STypeFilter[SIndex]) == 2)
                            {
                                // Every match calls AddBouquet with the same localized "New" name,
                                // differing only in Radio for type 2 and TV otherwise.
                                NewRow["filename"] = AddBouquet(Language.GetString("New"), "Radio");
                            }
                            else
                            {
                                NewRow["filename"] = AddBouquet(Language.GetString("New"), "TV");
                            }

                            NewRow["piconfile"] = ChannelData.Tables["service"].Rows[Counter]["piconfile"];
                            ChannelData.Tables["service"].Rows[Counter]["bouquet"] = Language.GetString("Yes");

                            // Inserted just before the current last bouquet row, or at 0 when the
                            // table is empty, as traced in the category handler.
                            int Index = ChannelData.Tables["bouquet"].Rows.Count - 1;
                            if (Index == -1) Index = 0;
                            ChannelData.Tables["bouquet"].Rows.InsertAt(NewRow, Index);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports failures under the AddNewChannelBouquetError key; rows added before the
                // failure are kept.
                Interaction.MsgBox(Language.GetString("AddNewChannelBouquetError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                ErrorLog("AddNewChannelBouquetError", ex.Message);
            }
        }
    }
}
