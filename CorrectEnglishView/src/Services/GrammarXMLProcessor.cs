using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace VelteVel.Services
{
	/// <summary>
	/// Reads an RPC-encoded SOAP reply in one forward pass. A value may sit inline or point by href
	/// to a separate multiRef element anywhere in the stream, so feedback fields are collected
	/// first and resolved only after the whole stream has been read.
	/// </summary>
	public class GrammarXMLProcessor
	{
		/// <summary>
		/// Upper bound for highlight checks in ProcessXml. Set it to the length of the checked text
		/// before parsing; at 0 every feedback with a span fails the range check.
		/// </summary>
		public int TextLength
		{
			get
			{
				return m_intTextLength;
			}
			set
			{
				m_intTextLength = value;
			}
		}

		private int m_intTextLength = 0;


		public GrammarXMLProcessor()
		{
		}


		/// <summary>
		/// Returns null for a null stream and throws on a zero-length one, so the stream must
		/// support Length. Also throws when the number of GrammarFeedback elements differs from the
		/// size declared on the feedback array.
		/// </summary>
		public GrammarResult ProcessXml(Stream strm)
		{
			if (strm == null)
			{
				return null;
			}

			if (strm.Length == 0)
			{
				throw new System.ApplicationException("Stream length is zero.");
			}

			string SOAP_ARRAY = "soapenc:Array";

			XmlTextReader reader = new XmlTextReader(strm);
			reader.XmlResolver = null;
			reader.MoveToContent();
			XmlNameTable nameTable = reader.NameTable;

			// Adding each name to the reader's name table yields the same string instance the
			// reader hands out as LocalName, so the comparisons below match exactly on these
			// names.
			object XML_ELEMENT_MULTI_REF	    = nameTable.Add("multiRef");
			// GetAttribute is called with qualified names, so these prefixed attributes match only
			// when the reply uses exactly these prefixes.
			string XML_ATTRIBUTE_TYPE		    = nameTable.Add("xsi:type");
			string XML_ATTRIBUTE_ARRAY_TYPE	       = nameTable.Add("soapenc:arrayType");
			object XML_ELEMENT_RESULT_CODE      = nameTable.Add("resultCode");
			object XML_ELEMENT_PROCESS_TIME     = nameTable.Add("processTime");
			object XML_ELEMENT_FEEDBACK		    = nameTable.Add("feedback");
			object XML_ELEMENT_RULE_CLASS_ID    = nameTable.Add("ruleClassID");
			object XML_ELEMENT_RULE_CLASS_LABEL = nameTable.Add("ruleClassLabel");
			object XML_ELEMENT_RULE_CLASS_DESC  = nameTable.Add("ruleClassDescription");
			object XML_ELEMENT_HILIGHT_OFFSET   = nameTable.Add("highlightOffset");
			object XML_ELEMENT_HILIGHT_LENGTH   = nameTable.Add("highlightLength");
			object XML_ELEMENT_ADVICE		    = nameTable.Add("advice");
			object XML_ELEMENT_SUGGESTION	    = nameTable.Add("suggestions1");
			string XML_ATTRIBUTE_HREF 		    = nameTable.Add("href");
			string XML_ATTRIBUTE_ID			    = nameTable.Add("id");
            

			// The GrammarResult to be returned.
            GrammarResult result = new GrammarResult();

			// Cached vars to be used in the infinite loop to improve efficiency.
			int nLeft;
			int nRight;
			string strVal;

			// Hashtable of id -> Value pairs for faster lookup.
			Hashtable elementHashTable = new Hashtable();

			// Each item in the ArrayList is an ArrayList holding the values of one GrammarFeedback.
			ArrayList feedbackArray = new ArrayList();

			// processTime is a reference, placeholder.
			string strProcessTimeRef = null;

			// Setup the loop.
			while (reader.Read())
			{
				// Check for the <multiRef> tag.
				if (reader.LocalName.Equals(XML_ELEMENT_MULTI_REF) && 
					reader.NodeType == XmlNodeType.Element)
				{
					// Check the 'xsi:type' attribute.
					string strXsiType = reader.GetAttribute(XML_ATTRIBUTE_TYPE);

					// Does this element have a 'xsi:type' attribute.
					if (strXsiType != null)
					{
						// This is a GrammarResult element.
						if (EndsWith(strXsiType, "GrammarResult"))
						{
							// Setup the second loop within this loop to retrieve the information 
							// corresponding to this 'id' (essentially we want to know what becomes of that 'id').
							while (reader.Read())
							{
								// <resultCode>
								if (reader.LocalName.Equals(XML_ELEMENT_RESULT_CODE) && reader.NodeType == XmlNodeType.Element)
								{
									// ReadString leaves the reader on the closing tag, so the
									// later checks in this same iteration see that end element
									// rather than the start tag.
									result.resultCode = reader.ReadString();
								}

								// <processTime>
								if (reader.LocalName.Equals(XML_ELEMENT_PROCESS_TIME) && reader.NodeType == XmlNodeType.Element)
								{
									// Set this to an unreasonablely small number.
									result.processTime = -1;

									// If processTime points to another id.
									if (reader.IsEmptyElement)
									{
										// Save the reference for dereferencing later. 
										// This should already be saved in the child id/value hashtable or
										// we're left out to dry (a runtime error may outcome).
										strProcessTimeRef = reader.GetAttribute(XML_ATTRIBUTE_HREF);
										// Strips the leading '#' so the href matches an id
										// attribute, e.g. "#id3" becomes "id3".
										if (strProcessTimeRef != null && strProcessTimeRef[0] == '#')
										{
											strProcessTimeRef = strProcessTimeRef.Substring(1);
										}
									}
									// A real processtime value.
									else
									{
										String value = reader.ReadString();
										try
										{
											// The parse uses the current culture. On failure the
											// -1 set above stays.
											result.processTime = float.Parse(value);
										}
										catch{}
									}
								}

								// <feedback>
								if (reader.LocalName.Equals(XML_ELEMENT_FEEDBACK) && 
									reader.NodeType == XmlNodeType.Element &&
									reader.GetAttribute(XML_ATTRIBUTE_TYPE) == SOAP_ARRAY)
								{		
									// <feedback> should be array of GrammarFeedback objects. 
									strVal = reader.GetAttribute(XML_ATTRIBUTE_ARRAY_TYPE);
									if (strVal != null)
									{
										// The arrayType attribute carries the size in brackets,
										// e.g. "ns:GrammarFeedback[3]" gives "3" and a 3-slot
										// array. Without brackets, or with a non-numeric size,
										// feedback stays null.
										nLeft = strVal.IndexOf('[');
										nRight = strVal.IndexOf(']');

										if (nLeft != -1 && nRight != -1)
										{
											// Substring inside the [ ] brackets will contain the array size.
											string strArraySize = strVal.Substring(
												nLeft + 1, 
												nRight - nLeft - 1);
											try
											{
												int Size = int.Parse(strArraySize);
												result.feedback = new GrammarFeedback[Size];
											}
											catch{}
										}
									}
								}

								// End of the GrammarResult multiRef tag.
								// <multiRef>
								if (reader.LocalName.Equals(XML_ELEMENT_MULTI_REF) && 
									reader.NodeType == XmlNodeType.EndElement)
								{
									// Break out of this loop, done processing.
									break;
								}
							} // End of 2nd loop for <result>.
						} // End of GrammarResult element.

						// This is a GrammarFeedback element.
						if (EndsWith(strXsiType, "GrammarFeedback"))
						{
							// A GrammarFeedback consists of the following elements:
							// ruleClassID, ruleClassLabel, ruleClassDescription,
							// highlightOffset, highlightLength, suggestions, advice.
							// An ArrayList stores all the reference or value of these elements.
							// suggestions is a special element, it can be a reference, a [Key, Value]
							// pair, or an array of strings: [string1,..., stringN].
							// Therefore I used an array of strings to stores suggestions. 
							// When I encountered an array of strings, I simply store the array of string
							// into the ArrayList. In the end, all I need to do is to iterator through the
							// ArrayList again and dereference the reference, retrieve the indivial
							// element using the 'id' key and make the necessary conversions.
							// This is perhaps one of the fastest ways to solve this common rpc encoding problem. 
							ArrayList feedbackInfoArray = new ArrayList();

							// Setup a third loop within the outermost loop.
							while (reader.Read())
							{
								// Check for <ruleClassID>.
								if (reader.LocalName.Equals(XML_ELEMENT_RULE_CLASS_ID) && 
									reader.NodeType == XmlNodeType.Element)
								{
									// If this points to another element.
									if (reader.IsEmptyElement)
									{
										// Save reference for dereferencing later.
										string strElementRef = reader.GetAttribute(XML_ATTRIBUTE_HREF);

										// Remove the '#' character at the begining of the string as the id = "id".
										if (strElementRef != null && strElementRef[0] == '#')
										{
											strElementRef = strElementRef.Substring(1);
										}

										// A reference entry keeps only the element name and the
										// target id. Its value is filled in after the pass, once
										// every multiRef has been stored.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName, 
											strElementRef, 
											null, 
											null));
									}
									// End if EmptyElement

									// This is indeed a real value not a reference.
									// <ruleClassID>value</ruleClassID>.
									else
									{
										// Save this key value pair in the ArrayList.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName,
											null,
											reader.GetAttribute(XML_ATTRIBUTE_TYPE),
											reader.ReadString()));
									} // End of real value.
								}

								// Check for <ruleClassLabel>.
								if (reader.LocalName.Equals(XML_ELEMENT_RULE_CLASS_LABEL) && 
									reader.NodeType == XmlNodeType.Element)
								{
									// If this points to another element.
									if (reader.IsEmptyElement)
									{
										// Save reference for dereferencing later.
										string strElementRef = reader.GetAttribute(XML_ATTRIBUTE_HREF);

										// Remove the '#' character at the begining of the string as the id = "id".
										if (strElementRef != null && strElementRef[0] == '#')
										{
											strElementRef = strElementRef.Substring(1);
										}

										feedbackInfoArray.Add(new Reference(
											reader.LocalName, 
											strElementRef, 
											null, 
											null));
									}
									// End if EmptyElement

									// This is indeed a real value not a reference.
									// <ruleClassLabel>value</ruleClassLabel>.
									else
									{
										// Save this key value pair in the ArrayList.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName,
											null,
											reader.GetAttribute(XML_ATTRIBUTE_TYPE),
											reader.ReadString()));
									} // End of real value.
								}

								// Check for <ruleClassDescription>.
								if (reader.LocalName.Equals(XML_ELEMENT_RULE_CLASS_DESC) && 
									reader.NodeType == XmlNodeType.Element)
								{
									// If this points to another element.
									if (reader.IsEmptyElement)
									{
										// Save reference for dereferencing later.
										string strElementRef = reader.GetAttribute(XML_ATTRIBUTE_HREF);

										// Remove the '#' character at the begining of the string as the id = "id".
										if (strElementRef != null && strElementRef[0] == '#')
										{
											strElementRef = strElementRef.Substring(1);
										}

										feedbackInfoArray.Add(new Reference(
											reader.LocalName, 
											strElementRef, 
											null, 
											null));
									}
									// End if EmptyElement

									// This is indeed a real value not a reference.
									// <ruleClassDescription>value</ruleClassDescription>.
									else
									{
										// Save this key value pair in the ArrayList.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName,
											null,
											reader.GetAttribute(XML_ATTRIBUTE_TYPE),
											reader.ReadString()));
									} // End of real value.
								}

								// Check for <highlightOffset>.
								if (reader.LocalName.Equals(XML_ELEMENT_HILIGHT_OFFSET) && 
									reader.NodeType == XmlNodeType.Element)
								{
									// If this points to another element.
									if (reader.IsEmptyElement)
									{
										// Save reference for dereferencing later.
										string strElementRef = reader.GetAttribute(XML_ATTRIBUTE_HREF);

										// Remove the '#' character at the begining of the string as the id = "id".
										if (strElementRef != null && strElementRef[0] == '#')
										{
											strElementRef = strElementRef.Substring(1);
										}

										feedbackInfoArray.Add(new Reference(
											reader.LocalName, 
											strElementRef, 
											null, 
											null));
									}
									// End if EmptyElement

									// This is indeed a real value not a reference.
									// <highlightOffset>value</highlightOffset>.
									else
									{
										// Save this key value pair in the ArrayList.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName,
											null,
											reader.GetAttribute(XML_ATTRIBUTE_TYPE),
											reader.ReadString()));
									} // End of real value.
								}

								// Check for <highlightLength>.
								if (reader.LocalName.Equals(XML_ELEMENT_HILIGHT_LENGTH) && 
									reader.NodeType == XmlNodeType.Element)
								{
									// If this points to another element.
									if (reader.IsEmptyElement)
									{
										// Save reference for dereferencing later.
										string strElementRef = reader.GetAttribute(XML_ATTRIBUTE_HREF);

										// Remove the '#' character at the begining of the string as the id = "id".
										if (strElementRef != null && strElementRef[0] == '#')
										{
											strElementRef = strElementRef.Substring(1);
										}

										feedbackInfoArray.Add(new Reference(
											reader.LocalName, 
											strElementRef, 
											null, 
											null));
									}
									// End if EmptyElement

									// This is indeed a real value not a reference.
									// <highlightLength>value</highlightLength>.
									else
									{
										// Save this key value pair in the ArrayList.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName,
											null,
											reader.GetAttribute(XML_ATTRIBUTE_TYPE),
											reader.ReadString()));
									} // End of real value.
								}

								// Check for <advice>.
								if (reader.LocalName.Equals(XML_ELEMENT_ADVICE) && 
									reader.NodeType == XmlNodeType.Element)
								{
									// If this points to another element.
									if (reader.IsEmptyElement)
									{
										// Save reference for dereferencing later.
										string strElementRef = reader.GetAttribute(XML_ATTRIBUTE_HREF);

										// Remove the '#' character at the begining of the string as the id = "id".
										if (strElementRef != null && strElementRef[0] == '#')
										{
											strElementRef = strElementRef.Substring(1);
										}

										// Reference to another element, need dereferencing.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName, 
											strElementRef, 
											null, 
											null));
									}

									// This is indeed a real value not a reference.
									// <advice>value</advice>.
									else
									{
										// Save this key value pair in the ArrayList.
										feedbackInfoArray.Add(new Reference(
											reader.LocalName,
											null,
											reader.GetAttribute(XML_ATTRIBUTE_TYPE),
											reader.ReadString()));
									} // End of real value.
								}

								// Check <suggestions1>.
								if (reader.LocalName.Equals(XML_ELEMENT_SUGGESTION) && 
									reader.NodeType == XmlNodeType.Element &&
									reader.GetAttribute(XML_ATTRIBUTE_TYPE) == SOAP_ARRAY)
								{
									// This is a real value, an Array of strings.
									string[] arrSuggestions = null;
									
									// Get the size of the Array.
									strVal = reader.GetAttribute(XML_ATTRIBUTE_ARRAY_TYPE);
									if (strVal != null)
									{
										nLeft = strVal.IndexOf('[');
										nRight = strVal.IndexOf(']');

										// Found the brackets.
										if (nLeft != -1 && nRight != -1)
										{
											string strArraySize = strVal.Substring(
												nLeft + 1, 
												nRight - nLeft - 1);
											try
											{
												int arrSize = int.Parse(strArraySize);
												// A size of zero or an unparsable size leaves
												// arrSuggestions null, so nothing is added and
												// Suggestions keeps its default.
												if (arrSize > 0)
												{
													arrSuggestions = new string[arrSize];
												}
											}
											catch{}
										}
									}

									// Populate the array of strings.
									if (arrSuggestions != null)
									{
										// Read is evaluated before the bound, so one more node is
										// consumed after the last slot is filled.
										for (int i = 0; reader.Read() && i < arrSuggestions.Length; i++)
										{	
											// Check for <suggestions1>.
											if (reader.LocalName.Equals(XML_ELEMENT_SUGGESTION) && 
												reader.NodeType == XmlNodeType.Element &&
												reader.GetAttribute(XML_ATTRIBUTE_TYPE) == "soapenc:string")
											{
												// Add the string to the array.
												arrSuggestions[i] = reader.ReadString();
											}
											else
											{
												// Stops at the first item that is not a
												// soapenc:string; the slots after it stay null.
												break;
											}
										}
										
										// Save this array of string.
										feedbackInfoArray.Add(arrSuggestions);
									}			
								}

								// <multiRef>
								if (reader.LocalName.Equals(XML_ELEMENT_MULTI_REF) && 
									reader.NodeType == XmlNodeType.EndElement)
								{
									// Break out of this loop, done processing.
									break;
								}

							} // End of 3rd loop for <feedback>.

							// Save this reference or list of references and their values.
							feedbackArray.Add(feedbackInfoArray);
						} // End of if GrammarFeedback element.

						// This is another response elements, but a int, float, or long value.
						if (EndsWith(strXsiType, "int")||EndsWith(strXsiType, "long")||
							EndsWith(strXsiType, "float"))
						{
							// Get the id.
							String id = reader.GetAttribute(XML_ATTRIBUTE_ID);

							// Save the id/value pair in the hash table.
							// ... and read the text value.
							if (id!=null&&!elementHashTable.Contains(id)) {
								// The first value seen for an id wins and later duplicates are
								// ignored. Only int, long and float multiRefs are stored, so an
								// href to any other type resolves to null.
								elementHashTable.Add(id,reader.ReadString());
							}
						} // End of int, float, long element.


					} // End of if type attribute exists.
				} // End of if multiRef tag.
			} // End of infinite loop.



			// Dereferencing the processTime value.
			if (strProcessTimeRef != null)
			{
				// An unknown id gives null. float.Parse then throws, the exception is swallowed,
				// and processTime stays -1.
				string strValue = elementHashTable[strProcessTimeRef] as string;
				try
				{
					result.processTime	= float.Parse(strValue);
				}
				catch{}
			}

			// Make sure that the feedback array is of the correct size.
			if (result.feedback != null && result.feedback.Length != feedbackArray.Count)
			{
				// Guards the indexed writes below, which fill slots 0 to Count-1 of the declared
				// array.
				throw new System.ApplicationException("Feedback processing mismatch.");
			}

			// Time to iterate through the feedback ArrayList stored above.
			for (int i = 0; i < feedbackArray.Count; i++)
			{ 
				// Make sure each array slot is always a new GrammarFeedback.
				GrammarFeedback gF = result.feedback[i] = new GrammarFeedback();

				// Cast back into an ArrayList of Reference and/or string arrays.
				ArrayList feedbackInfoArray = feedbackArray[i] as ArrayList;

				// Entries are either Reference objects or string arrays, in document order. When
				// an element appears twice, the later entry overwrites the earlier one.
				for (int j = 0; j < feedbackInfoArray.Count; j++)
				{
					object objElement = feedbackInfoArray[j];

					// This is a Reference object.
					if (objElement is Reference)
					{
						//  Cast this back into one.
						Reference Ref = objElement as Reference;

						// PropertyName is the reader's LocalName, so each case must match an
						// element's local name exactly.
						switch (Ref.PropertyName)
						{
							// <advice>
							case "advice":

								// Dereferencing is needed.
								if (Ref.HRef != null)
								{
									// Try to dereferencing it.
									Ref.Value = elementHashTable[Ref.HRef] as string;
								}
							
								// Convert to whatever type we're looking for.
								try
								{
									gF.Advice = Ref.Value;
								}
								catch{}

								break;

							// <ruleClassID>
							case "ruleClassID":

								// Dereferencing is needed.
								if (Ref.HRef != null)
								{
									// Try to dereferencing it.
									Ref.Value = elementHashTable[Ref.HRef] as string;
								}
							
								// Convert to whatever type we're looking for.
								try
								{
									// -1 marks an id that is missing, unresolved or not numeric.
									gF.RuleClassID = int.Parse(Ref.Value);
								}
								catch
								{
									gF.RuleClassID = -1;	
								}

								break;

							// <ruleClassLabel>
							case "ruleClassLabel":

								// Dereferencing is needed.
								if (Ref.HRef != null)
								{
									// Try to dereferencing it.
									Ref.Value = elementHashTable[Ref.HRef] as string;
								}
							
								// Convert to whatever type we're looking for.
								gF.RuleClassLabel = Ref.Value;

								break;

							// <ruleClassDescription>
							case "ruleClassDescription":

								// Dereferencing is needed.
								if (Ref.HRef != null)
								{
									// Try to dereferencing it.
									Ref.Value = elementHashTable[Ref.HRef] as string;
								}
							
								// Convert to whatever type we're looking for.
								gF.ruleClassDescription = Ref.Value;

								break;

							// <highlightOffset>
							case "highlightOffset":

								// Dereferencing is needed.
								if (Ref.HRef != null)
								{
									// Try to dereferencing it.
									Ref.Value = elementHashTable[Ref.HRef] as string;
								}
							
								// Convert to whatever type we're looking for.
								try
								{
									// -1 marks an unusable offset; the validation after the loop
									// rejects it.
									gF.HighlightOffset = int.Parse(Ref.Value);
								}
								catch
								{
									gF.HighlightOffset = -1;
								}
	

								break;

							// <highlightLength>
							case "highlightLength":

								// Dereferencing is needed.
								if (Ref.HRef != null)
								{
									// Try to dereferencing it.
									Ref.Value = elementHashTable[Ref.HRef] as string;
								}
							
								// Convert to whatever type we're looking for.
								try
								{
									// -1 marks an unusable length; the validation after the loop
									// rejects it.
									gF.HighlightLength = int.Parse(Ref.Value);
								}
								catch
								{
									gF.HighlightLength = -1; 
								}
	
								break;

							default:
								break;
						} // End of switch-case block.

					} // End of Reference object
					// <suggestions>, this was a real value.		
					else if (objElement is string[])
					{
						// Save the array of strings into GrammarFeedback.
						gF.Suggestions = objElement as string[];	
					} // End of string[] object.

				} // End of retreiving all info. in a single GrammarFeedback

				// Validate this GrammarFeedback, can be done once
				// We've loaded all information required for this feedback.
				if (gF.HighlightOffset == -1 || gF.HighlightLength == -1)
				{
					gF = null;
				}

				// Check validity of highlight offset and length based on their value.
				if (gF != null && (gF.HighlightOffset < 0 || gF.HighlightOffset > m_intTextLength - 1 	
					|| gF.HighlightLength < 0 || (gF.HighlightOffset + gF.HighlightLength) > m_intTextLength))
				{
					// A valid span starts in [0, TextLength-1] and ends within the text. With
					// TextLength 10, offset 8 and length 2 pass (end 10), while length 3 fails
					// (end 11).
					gF = null;
				}

				// A rejected feedback leaves its slot null.
				result.feedback[i] = gF;

			} // End of iterating through all feebacks.

			// Return the result object.
			return result;

		} // End of method ProcessXml

		/// <summary>
		/// Holds one feedback field: either HRef, to be resolved later, or an inline Type and
		/// Value.
		/// </summary>
		private class Reference
		{
			public string PropertyName;
			public string HRef;
			public string Type;
			public string Value;
			public Reference(string propertyName, string hRef, string type, string value)
			{
				PropertyName = propertyName; HRef = hRef; Type = type; Value = value;
			}
		}		
		/// <summary>
		/// Ordinal suffix match, so "ns1:GrammarResult" matches "GrammarResult". Any type name
		/// ending in the given letters matches. strA must not be null.
		/// </summary>
		private bool EndsWith(string strA, string strB)
		{
			bool result = false;
			if (strA.Length >= strB.Length)
			{
				// Compares only the last strB.Length characters of strA, starting at offset
				// strA.Length - strB.Length.
				result = string.CompareOrdinal(
							strA, 
							strA.Length - strB.Length, 
							strB, 
							0, 
							strB.Length) == 0;
			}
			return result;
		}

	} // End of class GrammarXMLProcessor.
} // End of namespace VelteVel.Services.
