/*
 * Picks out the revision fields that apply to one product ID from a Hashtable of field lists kept
 * under the keys "Academic", "Business" and "Personal". FilterTasks switches on the exact product
 * ID string and reads one or two of those lists. From each list it keeps every
 * RevisionTipsService.RevisionField whose Version string is in that case's allowed set. Kept
 * fields go into a new ArrayList in the order they were read, so input order carries over to the
 * result. No state outside the method is read or changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using log4net;
using VelteVel.Services;

namespace VelteVel.Views
{
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns null only when htAllFields is null. Otherwise it returns a new ArrayList, which
		/// is empty when the product ID matches no case, when the wanted key is absent, or when no
		/// Version matches. Example: for "CE-MAN-001" with Business holding fields of Version BUS,
		/// SMK and MAN, the result holds the BUS and MAN fields in that order.
		/// </summary>
		private IList FilterTasks(Hashtable htAllFields, string strProductID)
		{
			// Checked before anything else, so a null table gives null rather than an empty list;
			// callers that care must tell these two results apart.
			if (htAllFields == null)
			{
				return null;
			}

			// Reused by every case to hold whichever category list is being scanned, and
			// reassigned before each scan.
			IList listTemp = null;
			// Built before the switch so every path after the null check hands back a list, even
			// when no case matches.
			ArrayList listFiltered = new ArrayList();

			// Matching is exact and case-sensitive on the whole string, so an ID that differs only
			// in case, suffix or spacing falls through to the end and yields an empty list. A null
			// product ID also matches no case.
			switch (strProductID)
			{
				// The only case that reads two categories. Academic fields are read first and
				// Business fields second, so all kept Academic entries come before all kept
				// Business entries. From Academic it keeps ACA and ELL; from Business it keeps
				// only BUS.
				case "CE-TRY-001":
					// Hashtable's indexer returns null for a missing key, and "as IList" gives
					// null for a value of another type. Either way, the if below skips this
					// category without error.
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						// Uses only Count and the indexer, so any IList implementation works; the
						// input list is read and never changed.
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							// Each case label names a Version to keep, and any other Version,
							// including null, matches no label and is dropped. The labels share
							// the same body, so adding a Version to a product's set means adding
							// one more label here.
							switch (fldTemp.Version)
							{
								case "ACA":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					// Scanned even when the Academic list was missing, so a table holding only
					// Business still yields its BUS fields.
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "BUS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// These four IDs share one Academic set: ACA, CIT, ELL, HUM, SCI and SSS. The
				// "CE-APL-001P" case further down keeps the same set as a separate copy, so a
				// change to one does not reach the other.
				case "CE-APL-001":
				case "CE-APL-005":
				case "CE-APL-001R":
				case "CE-APL-FTR":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "ACA":
									listFiltered.Add(fldTemp);
									break;

								case "CIT":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "HUM":
									listFiltered.Add(fldTemp);
									break;

								case "SCI":
									listFiltered.Add(fldTemp);
									break;

								case "SSS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// Same Academic scan as above, narrowed to ACA, CIT, ELL and HUM. The SCI and SSS
				// groups below follow the same pattern, each swapping in its own Version for HUM.
				case "CE-HUM-001":
				case "CE-HUM-005":
				case "CE-HUM-001R":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "ACA":
									listFiltered.Add(fldTemp);
									break;

								case "CIT":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "HUM":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				case "CE-SCI-001":
				case "CE-SCI-005":
				case "CE-SCI-001R":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "ACA":
									listFiltered.Add(fldTemp);
									break;

								case "CIT":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "SCI":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				case "CE-SSS-001":
				case "CE-SSS-005":
				case "CE-SSS-001R":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "ACA":
									listFiltered.Add(fldTemp);
									break;

								case "CIT":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "SSS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// Business counterpart of the wide Academic group, keeping BUS, ELL, MAN, CUS, SMK
				// and TSP. The MAN, CUS, SMK and TSP groups below each keep only BUS, ELL and
				// their own Version.
				case "CE-BPL-001":
				case "CE-BPL-005":
				case "CE-BPL-001R":
				case "CE-BPL-FTR":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "BUS":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "MAN":
									listFiltered.Add(fldTemp);
									break;

								case "CUS":
									listFiltered.Add(fldTemp);
									break;

								case "SMK":
									listFiltered.Add(fldTemp);
									break;

								case "TSP":
									listFiltered.Add(fldTemp);
									break;

							}

						}
					}

					break;

				// Example: Business fields of Version BUS, SMK, MAN and TSP give the BUS and MAN
				// fields only.
				case "CE-MAN-001":
				case "CE-MAN-005":
				case "CE-MAN-001R":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "BUS":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "MAN":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// Example: Business fields of Version MAN, CUS and ELL give the CUS and ELL
				// fields, in that order.
				case "CE-CUS-001":
				case "CE-CUS-005":
				case "CE-CUS-001R":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "BUS":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "CUS":
									listFiltered.Add(fldTemp);
									break;

							}

						}
					}

					break;

				case "CE-SMK-001":
				case "CE-SMK-005":
				case "CE-SMK-001R":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "BUS":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "SMK":
									listFiltered.Add(fldTemp);
									break;

							}

						}
					}

					break;

				case "CE-TSP-001":
				case "CE-TSP-005":
				case "CE-TSP-001R":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "BUS":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "TSP":
									listFiltered.Add(fldTemp);
									break;

							}

						}
					}

					break;

				// Reads the Business list, but its set shares only ELL with the other Business
				// groups: CIT, ELL, EDI, FIC, FEA, NWS and PRO. BUS fields are not kept for these
				// IDs.
				case "CE-EDI-001":
				case "CE-EDI-005":
				case "CE-EDI-001R":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "CIT":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "EDI":
									listFiltered.Add(fldTemp);
									break;

								case "FIC":
									listFiltered.Add(fldTemp);
									break;

								case "FEA":
									listFiltered.Add(fldTemp);
									break;

								case "NWS":
									listFiltered.Add(fldTemp);
									break;

								case "PRO":
									listFiltered.Add(fldTemp);
									break;

							}

						}
					}

					break;

				// Reads the Personal list and keeps HOM, PER and ELL. "CE-HOM-001R" is routed
				// here, while "CE-HOM-001P" and "CE-HOM-005P" go to the last case.
				case "CE-PER-001":
				case "CE-PER-005":
				case "CE-HOM-001R":
					listTemp = htAllFields["Personal"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "HOM":
									listFiltered.Add(fldTemp);
									break;

								case "PER":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

							}

						}
					}

					break;

				// The IDs ending in "P" start here. This one keeps the same Academic set as the
				// "CE-APL-001" group. The single-subject "P" groups below keep only ACA or BUS
				// plus their own Version, dropping CIT and ELL.
				case "CE-APL-001P":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "ACA":
									listFiltered.Add(fldTemp);
									break;

								case "CIT":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "HUM":
									listFiltered.Add(fldTemp);
									break;

								case "SCI":
									listFiltered.Add(fldTemp);
									break;

								case "SSS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// Keeps the same six Business Versions as the "CE-BPL-001" group, as its own copy
				// of that list.
				case "CE-BPL-001P":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "BUS":
									listFiltered.Add(fldTemp);
									break;

								case "ELL":
									listFiltered.Add(fldTemp);
									break;

								case "MAN":
									listFiltered.Add(fldTemp);
									break;

								case "CUS":
									listFiltered.Add(fldTemp);
									break;

								case "SMK":
									listFiltered.Add(fldTemp);
									break;

								case "TSP":
									listFiltered.Add(fldTemp);
									break;

							}
						}
					}

					break;

				// Label order inside the switch has no effect on result order; fields come out in
				// the order the Academic list holds them. Example: Academic fields of Version ACA,
				// HUM and ELL give the ACA and HUM fields.
				case "CE-HUM-001P":
				case "CE-HUM-005P":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "HUM":
									listFiltered.Add(fldTemp);
									break;

								case "ACA":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				case "CE-SCI-001P":
				case "CE-SCI-005P":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "SCI":
									listFiltered.Add(fldTemp);
									break;

								case "ACA":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				case "CE-SSS-001P":
				case "CE-SSS-005P":
					listTemp = htAllFields["Academic"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "SSS":
									listFiltered.Add(fldTemp);
									break;

								case "ACA":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// The Business "P" groups keep only their own Version and BUS. An ELL field in the
				// list is therefore left out here, though the matching non-P group keeps it.
				case "CE-MAN-001P":
				case "CE-MAN-005P":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "MAN":
									listFiltered.Add(fldTemp);
									break;

								case "BUS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				case "CE-CUS-001P":
				case "CE-CUS-005P":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "CUS":
									listFiltered.Add(fldTemp);
									break;

								case "BUS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				case "CE-SMK-001P":
				case "CE-SMK-005P":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "SMK":
									listFiltered.Add(fldTemp);
									break;

								case "BUS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				case "CE-TSP-001P":
				case "CE-TSP-005P":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "TSP":
									listFiltered.Add(fldTemp);
									break;

								case "BUS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// Unlike the non-P EDI group, this keeps BUS along with EDI and drops CIT, ELL,
				// FIC, FEA, NWS and PRO.
				case "CE-EDI-001P":
				case "CE-EDI-005P":
					listTemp = htAllFields["Business"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							switch (fldTemp.Version)
							{
								case "EDI":
									listFiltered.Add(fldTemp);
									break;

								case "BUS":
									listFiltered.Add(fldTemp);
									break;
							}

						}
					}

					break;

				// The only case that tests Version with an if instead of a switch. It keeps PER
				// fields only, so HOM and ELL fields in the Personal list are dropped for these
				// IDs.
				case "CE-HOM-001P":
				case "CE-HOM-005P":
					listTemp = htAllFields["Personal"] as IList;
					if (listTemp != null)
					{
						for (int intIndex = 0; intIndex < listTemp.Count; intIndex++)
						{
							RevisionTipsService.RevisionField fldTemp = listTemp[intIndex] as RevisionTipsService.RevisionField;
							if (fldTemp.Version == "PER")
							{
								listFiltered.Add(fldTemp);
							}
						}
					}

					break;
			}

			// Holds references to the same field objects found in the input lists, so changing a
			// returned field also changes it as seen through htAllFields. A field that appears
			// twice in an input list appears twice here.
			return listFiltered;
		}
	}
}
