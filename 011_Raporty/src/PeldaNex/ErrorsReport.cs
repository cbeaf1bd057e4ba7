/*
 * Turns the validation errors held by gmlManager.Bledy into a MigraDoc PDF report and returns it
 * as a MemoryStream. FillLists sorts each error into a list for its object type, dropping errors
 * that the RaportFilter rejects, and then sorts those lists. Each public Create method first sets
 * up the document and header section, then writes one section per type and clears each list once
 * its section is written. The last step is CreateDocument, which renders the PDF and deletes the
 * temporary image files listed in tempFileList. The map field is state shared with
 * GenerateOrderedRaportMapSection, so it must be built before that method runs. Progress goes out
 * through UpdateProgress, which counts steps in done against max, and through
 * UpdatePartialProgress, which counts rows within a section.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using Raporty.BLEDY;
using Raporty;
using SytaVio.GML.Geometry;
using SytaVio.GML;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using ModelJakosci;
using MapRenderer;
using SytaVio.EGiB;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PunktGraniczny;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;


namespace PeldaNex
{
	/// <summary>
	/// Report builder for errors. gmlManager, DocumentParameters, SetSectionMargins,
	/// AddBackgroundImage and the base CreateDocument are used here but not declared in this class,
	/// so they come from ReportProperties. An instance holds the error lists between calls, so any
	/// report method refills them with FillLists before it writes anything.
	/// </summary>
	public class ErrorsReport : ReportProperties
	{
		#region members

		/// <summary>
		/// Fixed denominator for the step counter in UpdateProgress. Each call reports done out of
		/// this value, so the third completed step shows as 3/32 whatever the real number of steps
		/// is.
		/// </summary>
		private static int max = 32;
		
		/// <summary>
		/// Decides which object types, which severities, which sections and which map images are
		/// produced. The constructor always sets it, so it is never null after construction.
		/// </summary>
		RaportFilter filter;

		/// <summary>
		/// Count of finished steps for the current report. Every Create method sets it back to 0,
		/// and UpdateProgress adds 1 to it before reporting.
		/// </summary>
		int done;
		
		/// <summary>
		/// Shared SharpMap map used for snapshots. It is set and disposed only inside
		/// CreateErrorsReportByObjectsSplitToParts and CreateErrorsReportByObjects.
		/// </summary>
		SharpMap.Map map;		

		/// <summary>
		/// Paths of the map images written to disk during one report. The files must still exist
		/// when the document is rendered, because MigraDoc reads images by path. CreateDocument
		/// deletes them after rendering and then empties the list.
		/// </summary>
		List<string> tempFileList;

		/// <summary>
		/// One list per object type, from here down to zmianaError. Each holds ER_ wrappers built
		/// from a Blad. FillLists fills these lists and the report methods clear each one after
		/// writing its section. A list is empty unless FillLists has run and its section has not
		/// yet been written.
		/// </summary>
		List<ER_Dokument> dokumentError = new List<ER_Dokument>();
		List<ER_Adres> adresError = new List<ER_Adres>();
		List<ER_ArkuszEwidencyjny> arkuszError = new List<ER_ArkuszEwidencyjny>();
		List<ER_BlokBudynku> blokbudError = new List<ER_BlokBudynku>();
		List<ER_Budynek> budError = new List<ER_Budynek>();
		List<ER_DzialkaEwidencyjna> dzialkaError = new List<ER_DzialkaEwidencyjna>();
		List<ER_Dzierzawa> dzierzawaError = new List<ER_Dzierzawa>();
		List<ER_Instytucja> instytucjaError = new List<ER_Instytucja>();
		List<ER_JednostkaEwidencyjna> jedewidError = new List<ER_JednostkaEwidencyjna>();
		List<ER_JednostkaRejestrowaBudynkow> jedRejBudError = new List<ER_JednostkaRejestrowaBudynkow>();
		List<ER_JednostkaRejestrowaGruntow> jedRejGruError = new List<ER_JednostkaRejestrowaGruntow>();
		List<ER_JednostkaRejestrowaLokali> jedRejLokError = new List<ER_JednostkaRejestrowaLokali>();
		List<ER_Klasouzytek> klasouzytekError = new List<ER_Klasouzytek>();
		List<ER_KonturKlasyfikacyjny> kontKlasError = new List<ER_KonturKlasyfikacyjny>();
		List<ER_KonturUzytkuGruntowego> kontUzyError = new List<ER_KonturUzytkuGruntowego>();
		List<ER_LokalSamodzielny> lokalError = new List<ER_LokalSamodzielny>();
		List<ER_Malzenstwo> malzenstwoError = new List<ER_Malzenstwo>();
		List<ER_ObiektTrwaleZwiazanyZBudynkiem> obiektTrwalyError = new List<ER_ObiektTrwaleZwiazanyZBudynkiem>();
		List<ER_ObrebEwidencyjny> obrebError = new List<ER_ObrebEwidencyjny>();
		List<ER_OperatTechniczny> operatError = new List<ER_OperatTechniczny>();
		List<ER_OsobaFizyczna> osobaError = new List<ER_OsobaFizyczna>();
		List<ER_PodmiotGrupowy> podmGrupError = new List<ER_PodmiotGrupowy>();
		List<ER_PomieszczeniePrzynalezneDoLokalu> pomieszczenieError = new List<ER_PomieszczeniePrzynalezneDoLokalu>();
		List<ER_PunktGraniczny> granicznikError = new List<ER_PunktGraniczny>();
		List<ER_UdzialDzierzawy> udzialDzierError = new List<ER_UdzialDzierzawy>();
		List<ER_UdzialGospodarowaniaNieruchomosciaSPLubJST> udzialGospError = new List<ER_UdzialGospodarowaniaNieruchomosciaSPLubJST>();
		List<ER_UdzialWeWladaniuNieruchomosciaSPLubJST> udzialWladError = new List<ER_UdzialWeWladaniuNieruchomosciaSPLubJST>();
		List<ER_UdzialWlasnosci> udzialWlasError = new List<ER_UdzialWlasnosci>();
		List<ER_ZarzadSpolkiWspolnotyGruntowej> zarzadError = new List<ER_ZarzadSpolkiWspolnotyGruntowej>();
		List<ER_Zmiana> zmianaError = new List<ER_Zmiana>();
		/// <summary>
		/// Errors with NrBledu 0 whose object matched none of the typed branches in FillLists. They
		/// are only kept when the filter allows "Schemat XSD".
		/// </summary>
		List<Blad> xsdError = new List<Blad>();
		/// <summary>
		/// Every error that matched no typed branch and is not numbered 0. No filter check applies
		/// to these. The report methods write this section only when the list is non-empty.
		/// </summary>
		List<Blad> otherErrors = new List<Blad>();

		/// <summary>
		/// Groups every error of one object, keyed by IdIIP, for the object-ordered reports.
		/// GenerateTableByObject turns one ErrorData into one table.
		/// </summary>
		private class ErrorData
		{
			/// <summary>
			/// Heading text of the object's table. It is the IdRaport of the first error seen for
			/// that object.
			/// </summary>
			public string objName;
			/// <summary>
			/// Path of the snapshot image for the object, or "" when there is none.
			/// GenerateTableByObject checks for an empty value to decide whether to add an image
			/// cell.
			/// </summary>
			public string mapPath;
			/// <summary>
			/// One line per error of the object, in the order the errors come in the sorted list.
			/// Duplicate texts are kept, so each one is numbered and counted.
			/// </summary>
			public List<string> errorNames = new List<string>();
		}
		#endregion

		/// <summary>
		/// A null filter is replaced by new RaportFilter(true, false), so every later filter call
		/// can assume a filter is present.
		/// </summary>
		public ErrorsReport(Manager GMLManager, RaportFilter filter = null)
		{
			gmlManager = GMLManager;
			if (filter == null)
			{
				this.filter = new RaportFilter(true, false);
			}
			else
			{
				this.filter = filter;
			}
			// Created here so that CreateDocument can loop over the list even when no map was
			// drawn.
			this.tempFileList = new List<string>();
		}

		/// <summary>
		/// Wypelnia listy bledow
		/// </summary>
		private void FillLists(bool czyZsin = false)
		{
			// A report made before on this instance may have left lists filled (a split-to-parts
			// report clears only its own part), so every list starts empty here.
			foreach (System.Collections.IList list in new System.Collections.IList[] { dokumentError, adresError, arkuszError, blokbudError,
				budError, dzialkaError, dzierzawaError, instytucjaError, jedewidError, jedRejBudError, jedRejGruError, jedRejLokError,
				klasouzytekError, kontKlasError, kontUzyError, lokalError, malzenstwoError, obiektTrwalyError, obrebError, operatError,
				osobaError, podmGrupError, pomieszczenieError, granicznikError, udzialDzierError, udzialGospError, udzialWladError,
				udzialWlasError, zarzadError, zmianaError, xsdError, otherErrors })
				list.Clear();
			// The branches are tried from top to bottom and only the first matching type runs. An
			// error that matches a type but fails that type's filter checks is dropped. It does
			// not fall through to xsdError or otherErrors.
			foreach (Blad b in gmlManager.Bledy)
			{
				// With czyZsin set, errors numbered strictly between 1000 and 2000 are skipped
				// before any type test. For example 1500 is skipped, while 1000 and 2000 are kept.
				if (czyZsin)
				{
					if (b.NrBledu > 1000 && b.NrBledu < 2000)
						continue;
				}
				// Both checks must pass: DoGenerate on the type name, and DoGenerateType on the
				// severity text from WagaBledu.ToString(). Only then is the error wrapped and
				// added.
				if (b.BlednyObiekt is SytaVio.ModelPodstawowy.BT_Dokument)
				{
					if(filter.DoGenerate("BT_Dokument"))
						if(filter.DoGenerateType(b.WagaBledu.ToString()))
							dokumentError.Add(new ER_Dokument(b));
				}
				else if (b.BlednyObiekt is EGB_Adres)
				{
					if (filter.DoGenerate("EGB_Adres"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							adresError.Add(new ER_Adres(b));
				}
				else if (b.BlednyObiekt is EGB_BlokBudynku)
				{
					if (filter.DoGenerate("EGB_BlokBudynku"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							blokbudError.Add(new ER_BlokBudynku(b));
				}
				else if (b.BlednyObiekt is EGB_ArkuszEwidencyjny)
				{
					if (filter.DoGenerate("EGB_ArkuszEwidencyjny"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							arkuszError.Add(new ER_ArkuszEwidencyjny(b));

				}
				else if (b.BlednyObiekt is EGB_Budynek)
				{
					if (filter.DoGenerate("EGB_Budynek"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							budError.Add(new ER_Budynek(b));
				}
				else if (b.BlednyObiekt is EGB_Dzierzawa)
				{
					if (filter.DoGenerate("EGB_Dzierzawa"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							dzierzawaError.Add(new ER_Dzierzawa(b));
				}
				else if (b.BlednyObiekt is EGB_DzialkaEwidencyjna)
				{
					if (filter.DoGenerate("EGB_DzialkaEwidencyjna"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							dzialkaError.Add(new ER_DzialkaEwidencyjna(b));
				}
				else if (b.BlednyObiekt is EGB_Instytucja)
				{
					if (filter.DoGenerate("EGB_Instytucja"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							instytucjaError.Add(new ER_Instytucja(b));
				}
				else if (b.BlednyObiekt is EGB_JednostkaEwidencyjna)
				{
					if (filter.DoGenerate("EGB_JednostkaEwidencyjna"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							jedewidError.Add(new ER_JednostkaEwidencyjna(b));
				}
				else if (b.BlednyObiekt is EGB_JednostkaRejestrowaBudynkow)
				{
					if (filter.DoGenerate("EGB_JednostkaRejestrowaBudynkow"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							jedRejBudError.Add(new ER_JednostkaRejestrowaBudynkow(b));
				}
				else if (b.BlednyObiekt is EGB_JednostkaRejestrowaGruntow)
				{
					if (filter.DoGenerate("EGB_JednostkaRejestrowaGruntow"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							jedRejGruError.Add(new ER_JednostkaRejestrowaGruntow(b));
				}
				else if (b.BlednyObiekt is EGB_JednostkaRejestrowaLokali)
				{
					if (filter.DoGenerate("EGB_JednostkaRejestrowaLokali"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							jedRejLokError.Add(new ER_JednostkaRejestrowaLokali(b));
				}
				else if (b.BlednyObiekt is EGB_Klasouzytek)
				{
					if (filter.DoGenerate("EGB_Klasouzytek"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							klasouzytekError.Add(new ER_Klasouzytek(b));
				}
				else if (b.BlednyObiekt is EGB_KonturKlasyfikacyjny)
				{
					if (filter.DoGenerate("EGB_KonturKlasyfikacyjny"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							kontKlasError.Add(new ER_KonturKlasyfikacyjny(b));
				}
				else if (b.BlednyObiekt is EGB_KonturUzytkuGruntowego)
				{
					if (filter.DoGenerate("EGB_KonturUzytkuGruntowego"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							kontUzyError.Add(new ER_KonturUzytkuGruntowego(b));
				}
				else if (b.BlednyObiekt is EGB_LokalSamodzielny)
				{
					if (filter.DoGenerate("EGB_LokalSamodzielny"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							lokalError.Add(new ER_LokalSamodzielny(b));
				}
				else if (b.BlednyObiekt is EGB_Malzenstwo)
				{
					if (filter.DoGenerate("EGB_Malzenstwo"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							malzenstwoError.Add(new ER_Malzenstwo(b));
				}
				else if (b.BlednyObiekt is EGB_ObiektTrwaleZwiazanyZBudynkiem)
				{
					if (filter.DoGenerate("EGB_ObiektTrwaleZwiazanyZBudynkiem"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							obiektTrwalyError.Add(new ER_ObiektTrwaleZwiazanyZBudynkiem(b));
				}
				else if (b.BlednyObiekt is EGB_ObrebEwidencyjny)
				{
					if (filter.DoGenerate("EGB_ObrebEwidencyjny"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							obrebError.Add(new ER_ObrebEwidencyjny(b));
				}
				else if (b.BlednyObiekt is EGB_OperatTechniczny)
				{
					if (filter.DoGenerate("EGB_OperatTechniczny"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							operatError.Add(new ER_OperatTechniczny(b));
				}
				else if (b.BlednyObiekt is EGB_OsobaFizyczna)
				{
					if (filter.DoGenerate("EGB_OsobaFizyczna"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							osobaError.Add(new ER_OsobaFizyczna(b));
				}
				else if (b.BlednyObiekt is EGB_PodmiotGrupowy)
				{
					if (filter.DoGenerate("EGB_PodmiotGrupowy"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							podmGrupError.Add(new ER_PodmiotGrupowy(b));
				}
				else if (b.BlednyObiekt is EGB_PomieszczeniePrzynalezneDoLokalu)
				{
					if (filter.DoGenerate("EGB_PomieszczeniePrzynalezneDoLokalu"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							pomieszczenieError.Add(new ER_PomieszczeniePrzynalezneDoLokalu(b));
				}
				else if (b.BlednyObiekt is EGB_PunktGraniczny)
				{
					if (filter.DoGenerate("EGB_PunktGraniczny"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							granicznikError.Add(new ER_PunktGraniczny(b));
				}
				else if (b.BlednyObiekt is EGB_UdzialDzierzawy)
				{
					if (filter.DoGenerate("EGB_UdzialDzierzawy"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							udzialDzierError.Add(new ER_UdzialDzierzawy(b));
				}
				else if (b.BlednyObiekt is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)
				{
					if (filter.DoGenerate("EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							udzialGospError.Add(new ER_UdzialGospodarowaniaNieruchomosciaSPLubJST(b));
				}
				else if (b.BlednyObiekt is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)
				{
					if (filter.DoGenerate("EGB_UdzialWeWladaniuNieruchomosciaSPLubJST"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							udzialWladError.Add(new ER_UdzialWeWladaniuNieruchomosciaSPLubJST(b));
				}
				else if (b.BlednyObiekt is EGB_UdzialWlasnosci)
				{
					if (filter.DoGenerate("EGB_UdzialWlasnosci"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							udzialWlasError.Add(new ER_UdzialWlasnosci(b));
				}
				else if (b.BlednyObiekt is EGB_ZarzadSpolkiWspolnotyGruntowej)
				{
					if (filter.DoGenerate("EGB_ZarzadSpolkiWspolnotyGruntowej"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							zarzadError.Add(new ER_ZarzadSpolkiWspolnotyGruntowej(b));
				}
				else if (b.BlednyObiekt is EGB_Zmiana)
				{
					if (filter.DoGenerate("EGB_Zmiana"))
						if (filter.DoGenerateType(b.WagaBledu.ToString()))
							zmianaError.Add(new ER_Zmiana(b));
				}
				else if (b.NrBledu == 0)
				{
					if (filter.DoGenerate("Schemat XSD"))
						xsdError.Add(b);
				}
				else
					otherErrors.Add(b);
			}
			// Sorting runs once, after all lists are filled, so every section lists its errors in
			// ErrorComparer order.
			SortLists();
		}

		/// <summary>
		/// Sortuje listy globalne w alfabetycznej kolejności id obiektu.
		/// </summary>
		private void SortLists()
		{
			// Only lists whose type passes DoGenerate are sorted. The others are already empty,
			// because FillLists adds to a list only after that same check. xsdError and
			// otherErrors keep the order of gmlManager.Bledy.
			ErrorComparer comp = new ErrorComparer();

			if(filter.DoGenerate("BT_Dokument"))
				dokumentError.Sort(comp);
			if(filter.DoGenerate("EGB_Adres"))
				adresError.Sort(comp);
			if(filter.DoGenerate("EGB_ArkuszEwidencyjny"))
				arkuszError.Sort(comp);
			if (filter.DoGenerate("EGB_BlokBudynku"))
				blokbudError.Sort(comp);
			if (filter.DoGenerate("EGB_Budynek"))
				budError.Sort(comp);
			if (filter.DoGenerate("EGB_DzialkaEwidencyjna"))
				dzialkaError.Sort(comp);
			if (filter.DoGenerate("EGB_Dzierzawa"))
				dzierzawaError.Sort(comp);
			if (filter.DoGenerate("EGB_Instytucja"))
				instytucjaError.Sort(comp);
			if (filter.DoGenerate("EGB_JednostkaEwidencyjna"))
				jedewidError.Sort(comp);
			if (filter.DoGenerate("EGB_JednostkaRejestrowaBudynkow"))
				jedRejBudError.Sort(comp);
			if (filter.DoGenerate("EGB_JednostkaRejestrowaGruntow"))
				jedRejGruError.Sort(comp);
			if (filter.DoGenerate("EGB_JednostkaRejestrowaLokali"))
				jedRejLokError.Sort(comp);
			if (filter.DoGenerate("EGB_Klasouzytek"))
				klasouzytekError.Sort(comp);
			if (filter.DoGenerate("EGB_KonturKlasyfikacyjny"))
				kontKlasError.Sort(comp);
			if (filter.DoGenerate("EGB_KonturUzytkuGruntowego"))
				kontUzyError.Sort(comp);
			if (filter.DoGenerate("EGB_LokalSamodzielny"))
				lokalError.Sort(comp);
			if (filter.DoGenerate("EGB_Malzenstwo"))
				malzenstwoError.Sort(comp);
			if (filter.DoGenerate("EGB_ObiektTrwaleZwiazanyZBudynkiem"))
				obiektTrwalyError.Sort(comp);
			if (filter.DoGenerate("EGB_ObrebEwidencyjny"))
				obrebError.Sort(comp);
			if (filter.DoGenerate("EGB_OperatTechniczny"))
				operatError.Sort(comp);
			if (filter.DoGenerate("EGB_OsobaFizyczna"))
				osobaError.Sort(comp);
			if (filter.DoGenerate("EGB_PodmiotGrupowy"))
				podmGrupError.Sort(comp);
			if (filter.DoGenerate("EGB_PomieszczeniePrzynalezneDoLokalu"))
				pomieszczenieError.Sort(comp);
			if (filter.DoGenerate("EGB_PunktGraniczny"))
				granicznikError.Sort(comp);
			if (filter.DoGenerate("EGB_UdzialDzierzawy"))
				udzialDzierError.Sort(comp);
			if (filter.DoGenerate("EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST"))
				udzialGospError.Sort(comp);
			if (filter.DoGenerate("EGB_UdzialWeWladaniuNieruchomosciaSPLubJST"))
				udzialWladError.Sort(comp);
			if (filter.DoGenerate("EGB_UdzialWlasnosci"))
				udzialWlasError.Sort(comp);
			if (filter.DoGenerate("EGB_ZarzadSpolkiWspolnotyGruntowej"))
				zarzadError.Sort(comp);
			if (filter.DoGenerate("EGB_Zmiana"))
				zmianaError.Sort(comp);
		}

		/// <summary>
		/// Liczba błędów obiektów, dla których generowane są mapy
		/// </summary>
		public int GetMapObjectCount()
		{
			// Adds up the five lists whose types can get map images. The result is only meaningful
			// after FillLists and before a report clears these lists. After a full report it
			// returns 0.
			return budError.Count + dzialkaError.Count + kontKlasError.Count + kontUzyError.Count + granicznikError.Count;
		}

		/// <summary>
		/// Liczba błędów obiektów bez map
		/// </summary>
		public int GetMaplessObjectCount()
		{
			// Adds up the typed lists that get no maps. xsdError and otherErrors are not counted,
			// and the same timing as GetMapObjectCount applies.
			return adresError.Count + arkuszError.Count + blokbudError.Count + dokumentError.Count + dzierzawaError.Count
				+ instytucjaError.Count + jedewidError.Count + jedRejBudError.Count + jedRejGruError.Count + jedRejLokError.Count
				+ klasouzytekError.Count + lokalError.Count + malzenstwoError.Count + obiektTrwalyError.Count + obrebError.Count
				+ operatError.Count + osobaError.Count + podmGrupError.Count + pomieszczenieError.Count + udzialDzierError.Count
				+ udzialGospError.Count + udzialWladError.Count + udzialWlasError.Count + zarzadError.Count + zmianaError.Count;
		}

		/// <summary>
		/// Adds one table-of-contents line for a type, or returns null when DoGenerateObject
		/// rejects it. The hyperlink and page reference point at the bookmark that
		/// GenerateSectionHeader creates with the same name. The tab character separates the name
		/// from the page number in the "TOC" style.
		/// </summary>
		private Paragraph TableOfContentsAddParagraph(Section pdfSection, string objectType)
		{
			if (!filter.DoGenerateObject(objectType))
			{
				return null;
			}
			Paragraph tocParagraph = pdfSection.AddParagraph();
			tocParagraph.Style = "TOC";
			Hyperlink link = tocParagraph.AddHyperlink(objectType);
			link.AddText(objectType + "\t");
			link.AddPageRefField(objectType);
			return tocParagraph;
		}

		/// <summary>
		/// Tworzy strone tytulowa ze spisem tresci
		/// </summary>
		private Section GenerateFirstPage(Document pdfDocument)
		{
			// Writes into the last section, which is the one added by InitializeErrorsRaport or
			// InitializeErrorsRaportZsin. Those methods must therefore run first, or the title
			// lands in the wrong section or there is none to write to.
			Section pdfSection = (Section)pdfDocument.Sections.LastObject;
			Paragraph title = pdfSection.AddParagraph("RAPORT ZGODNOŚCI DANYCH EGIB Z MODELEM JAKOŚCI DANYCH ZSIN 2", "TYTUL");
			title.Format.Alignment = ParagraphAlignment.Center;
			title.Format.SpaceBefore = "2cm";
			Paragraph contents = pdfSection.AddParagraph("Spis treści", "TYTUL");
			contents.Format.SpaceBefore = "1cm";
			contents.Format.SpaceAfter = "1cm";
			// Level1 puts the contents heading in the PDF outline, next to the section titles that
			// GenerateSectionHeader adds at the same level.
			contents.Format.OutlineLevel = OutlineLevel.Level1;

			// These strings are used as hyperlink targets, so each must match the bookmark text
			// passed to GenerateSectionHeader for its section. The array also sets the order of
			// the contents list.
			string[] objectTypes = new string[]
			{
				"EGB_Adres",
				"EGB_ArkuszEwidencyjny",
				"EGB_BlokBudynku",
				"EGB_Budynek",
				"EGB_DzialkaEwidencyjna",
				"EGB_Dzierzawa",
				"EGB_Instytucja",
				"EGB_JednostkaEwidencyjna",
				"EGB_JednostkaRejestrowaBudynkow",
				"EGB_JednostkaRejestrowaGruntow",
				"EGB_JednostkaRejestrowaLokali",
				"EGB_Klasouzytek",
				"EGB_KonturKlasyfikacyjny",
				"EGB_KonturUzytkuGruntowego",
				"EGB_LokalSamodzielny",
				"EGB_Malzenstwo",
				"EGB_ObiektTrwaleZwiazanyZBudynkiem",
				"EGB_ObrebEwidencyjny",
				"EGB_OperatTechniczny",
				"EGB_OsobaFizyczna",
				"EGB_PodmiotGrupowy",
				"EGB_PomieszczeniePrzynalezneDoLokalu",
				"EGB_PunktGraniczny",
				"EGB_UdzialDzierzawy",
				"EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST",
				"EGB_UdzialWeWladaniuNieruchomosciaSPLubJST",
				"EGB_UdzialWlasnosci",
				"EGB_ZarzadSpolkiWspolnotyGruntowej",
				"EGB_Zmiana",
				"Schemat XSD"
			};
			foreach (string objectType in objectTypes)
			{
				this.TableOfContentsAddParagraph(pdfSection, objectType);
			}
			// The entry for other errors depends on otherErrors.Count, so FillLists must have run
			// before this page is built. This matches the report methods, which write that section
			// only when the list is non-empty.
			if (this.otherErrors.Count > 0)
			{
				this.TableOfContentsAddParagraph(pdfSection, "Inne Błędy");
			}
			return pdfSection;
		}

		/// <summary>
		/// Tworzy sekcje raportu z marginesami, tlem i naglowkiem z logo
		/// </summary>
		private Section InitializeRaportSection(Document pdfDocument, string headerText, string versionText)
		{
			// Starts a new, empty path list for the report being set up.
			this.tempFileList = new List<string>();
			Section section = pdfDocument.AddSection();
			Margin margin;
			margin.topMargin = "3cm";
			margin.leftMargin = "2cm";
			margin.rightMargin = "1cm";
			margin.botMargin = "1.5cm";
			// The 3 cm top margin leaves room for the header table that is built below.
			section = this.SetSectionMargins(section, PageFormat.A4, margin);
			section = this.AddBackgroundImage(section, "tlo.bmp");

			// A borderless two-column header: 15 cm for text and 3 cm for the logo. That is 18 cm,
			// the width of an A4 page (21 cm) minus the 2 cm left and 1 cm right margins.
			HeaderFooter header = section.Headers.Primary;
			Table headerTable = new Table();
			headerTable.Borders.Width = 0;
			headerTable.Rows.LeftIndent = "0.00cm";
			headerTable.AddColumn("15cm");
			headerTable.AddColumn("3cm");
			Row headerRow = headerTable.AddRow();

			Cell textCell = headerRow.Cells[0];
			textCell.Format.Alignment = ParagraphAlignment.Left;
			Paragraph headerParagraph = textCell.AddParagraph();
			headerParagraph.Format.Font.Italic = true;
			headerParagraph.Format.Font.Size = 8;
			headerParagraph.AddText(headerText);

			Cell logoCell = headerRow.Cells[1];
			logoCell.Format.Alignment = ParagraphAlignment.Center;
			// The logo resource is saved to a temporary BMP because AddImage takes a file path.
			// The image is locked to its aspect ratio and scaled to the 3 cm column.
			string logoPath = RenderWrapper.GenerateRandomTempFileName();
			Resources.Properties.ResourceRaporty.logo.Save(logoPath, ImageFormat.Bmp);
			var logoImage = logoCell.AddImage(logoPath);
			logoImage.LockAspectRatio = true;
			logoImage.Width = "3cm";
			// A null versionText leaves the logo cell without a text line. InitializeErrorsRaport
			// uses that case.
			if (versionText != null)
			{
				Paragraph versionParagraph = logoCell.AddParagraph(versionText);
				versionParagraph.Format.Font.Size = 8;
			}
			header.Add(headerTable);
			return section;
		}

		/// <summary>
		/// Header set-up for the czyZsin variant. The header text includes only the file name of
		/// gmlManager.FileName, not its folder. The footer shows "Strona: N z M", where the page
		/// and page-count fields are filled in during rendering.
		/// </summary>
		private Document InitializeErrorsRaportZsin(Document pdfDocument)
		{
			Section section = this.InitializeRaportSection(pdfDocument,
				"Wygenerowano automatycznie za pomoca oprogramowania GML Walidator\nModel Jakości: Model Jakości EGiB\nPlik GML:" + Path.GetFileName(gmlManager.FileName),
				"GML Walidator 2.3.11");

			HeaderFooter footer = section.Footers.Primary;
			// The footer gets its own background image by name, separate from the one set on the
			// section.
			this.AddBackgroundImage(footer, "tło.bmp");
			Paragraph pageParagraph = new Paragraph();
			pageParagraph.AddText("Strona: ");
			pageParagraph.AddPageField();
			pageParagraph.AddText(" z ");
			pageParagraph.AddNumPagesField();
			pageParagraph.Format.Alignment = ParagraphAlignment.Right;
			pageParagraph.Format.Font.Size = 8;
			footer.Add(pageParagraph);
			return pdfDocument;
		}

		/// <summary>
		/// Header set-up for the other variant: fixed header text and no version line. The footer
		/// shows only the current page number, without the total.
		/// </summary>
		private Document InitializeErrorsRaport(Document pdfDocument)
		{
			Section section = this.InitializeRaportSection(pdfDocument,
				"Firma Testowa S.A.\nul. Testowa 1, 00-000 Testowo\ntel. +48 00 000-00-00, +48 00 000-00-01\nfax +48 00 000-00-02",
				null);

			HeaderFooter footer = section.Footers.Primary;
			this.AddBackgroundImage(footer, "tło.bmp");
			Paragraph pageParagraph = new Paragraph();
			pageParagraph.AddText("Raport wygenerowany automatycznie za pomoca aplikacji GSD. Strona: ");
			pageParagraph.AddPageField();
			pageParagraph.Format.Alignment = ParagraphAlignment.Right;
			pageParagraph.Format.Font.Size = 8;
			footer.Add(pageParagraph);
			return pdfDocument;
		}

		/// <summary>
		/// Generuje jedna sekcje raportu
		/// </summary>
		/// <typeparam name="T">Typ listy tablic</typeparam>
		/// <param name="pdfDocument">Dokument pdf</param>
		/// <param name="errorList">Lista tablic</param>
		/// <param name="sectionHead0">Naglowek sekcji raportu - pierwsza linia</param>
		/// <param name="sectionHead1">Naglowek sekcji raportu - linia druga</param>
		/// <param name="tableHead">Naglowek wewnatrz tablicy</param>
		private Section GenerateDetailedSection<T>(Document pdfDocument, List<T> errorList,
			string sectionHead0, 
			string sectionHead1, 
			string tableHead				
			
			) where T : IRaportTextInterface
		{
			// Returns null without adding anything when the filter rejects sectionHead0. Otherwise
			// it adds a new section with a three-column table: id, details and Data. The table is
			// attached only when there are rows. An empty list gives the "no errors" paragraph
			// instead.
			if (!filter.DoGenerateObject(sectionHead0))
			{
				return null;
			}
			int i = 0;
			Section s = GenerateSectionHeader(sectionHead0, sectionHead1, pdfDocument);
			Table t = this.ReportTableHeadGen(tableHead, "szczegóły błędu", "Data");

			if (errorList.Count > 0)
			{
				foreach (T b in errorList)
				{
					// A null Data is written as an empty cell. Progress is reported per row, as i
					// out of the list size.
					this.FillDetailedRow(t, b.IdRaport, b.SzczegolyBledu, b.Data??"");
					i++;
					this.UpdatePartialProgress(new RaportProgressArgs(i, errorList.Count, sectionHead0));
				}
				s.Add(t);
			}
			else
			{
				var p = s.AddParagraph();
				p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
			}
			
			return s;
		}
		
		/// <summary>
		/// Section for schema errors. It is gated by DoGenerateObject("Schemat XSD") and uses a
		/// two-column table. Null attributes or details are written as empty strings.
		/// </summary>
		private Section GenerateDetailedSectionXsd(Document pdfDocument, List<Blad> errorList)
		{
			if (!filter.DoGenerateObject("Schemat XSD"))
			{
				return null;
			}
			int i = 0;
			Section s = GenerateSectionHeader("Schemat XSD", "Walidacja zgodności ze schematem XSD", pdfDocument);
			Table t = this.ReportTableHeadGen("Artrybut", "szczegóły błędu");

			if (errorList.Count > 0)
			{
				foreach (Blad b in errorList)
				{
					this.FillDetailedRow(t, b.BledneAtrybuty ?? "", b.SzczegolyBledu ?? "");
					i++;
					this.UpdatePartialProgress(new RaportProgressArgs(i, errorList.Count, "Schemat XSD"));
				}
				// KeepWith = 1 keeps the heading row on the same page as the first data row, so a
				// heading never ends up alone at the bottom of a page.
				t.Rows[0].KeepWith = 1;
				s.Add(t);
			}
			else
			{
				var p = s.AddParagraph();
				p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
			}
			
			return s;
		}

		/// <summary>
		/// Section for all remaining errors. It has no filter check, so the callers decide by
		/// otherErrors.Count. The loop index runs from 0, so progress is reported as i + 1.
		/// </summary>
		private Section GenerateDetailedSectionOther(Document pdfDocument, List<Blad> errorList)
		{
			int i = 0;
			Section s = GenerateSectionHeader("Inne Błędy", "Pozostałe błędy modelu jakości", pdfDocument);
			Table t = this.ReportTableHeadGen("Artrybut", "szczegóły błędu");

			if (errorList.Count > 0)
			{
				for (i = 0; i < errorList.Count; i++)
				{
					Blad b = errorList[i];
					this.FillDetailedRow(t, b.BledneAtrybuty ?? "", b.SzczegolyBledu ?? "");
					this.UpdatePartialProgress(new RaportProgressArgs(i + 1, errorList.Count, "Inne błędy"));
				}
				t.Rows[0].KeepWith = 1;
				s.Add(t);
			}
			else
			{
				var p = s.AddParagraph();
				p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
			}
			return s;
		}

		/// <summary>
		/// Generuje raport z błędów
		/// </summary>
		/// <returns>Plik pdf z raportem</returns>
		public MemoryStream CreateDetailedErrorsReport(bool czyZsin = false)
		{
			// The step counter starts at 0, so the UpdateProgress calls below report 1, 2, 3 and
			// so on against max.
			this.done = 0;

			Document pdfDocument = new Document();
			pdfDocument = this.DocumentParameters(pdfDocument, 9, 14);

			// The Initialize method must come before GenerateFirstPage, because that method writes
			// into the last section. FillLists must also come first, because the contents page
			// reads otherErrors.Count.
			if (czyZsin)
			{
				pdfDocument = this.InitializeErrorsRaportZsin(pdfDocument);
				this.FillLists(czyZsin);
			}
			else
			{
				pdfDocument = this.InitializeErrorsRaport(pdfDocument);
				this.FillLists();
			}
			Section pdfSection = GenerateFirstPage(pdfDocument);

			// BT_Dokument
			this.GenerateDetailedSection(pdfDocument, this.dokumentError,
				"BT_Dokument",
				"Kontrola poprawności dokumentów",
				"Sygnatura");
			this.UpdateProgress("Generacja BT_Dokument Ukończona");
			// Each list is cleared as soon as its section is written. After this method returns,
			// GetMapObjectCount and GetMaplessObjectCount report 0.
			this.dokumentError.Clear();

			// EGB_Adres
			this.GenerateDetailedSection(pdfDocument, this.adresError,
				"EGB_Adres",
				"Kontrola poprawności adresów",
				"Adres");
			this.UpdateProgress("Generacja EGB_Adres Ukończona");
			this.adresError.Clear();

			// EGB_ArkuszEwidencyjny
			this.GenerateDetailedSection(pdfDocument, this.arkuszError,
				"EGB_ArkuszEwidencyjny",
				"Kontrola poprawności arkuszy ewidencyjnych",
				"Id Arkusza");
			this.UpdateProgress("Generacja EGB_ArkuszEwidencyjny Ukończona");
			this.arkuszError.Clear();

			//EGB_BlokBudynku
			Section blokBudSection;
			Table blokBudTable;
			// Built by hand rather than with ReportTableHeadGen because this table needs a fourth
			// column for the block type. The columns are 4 + 4 + 7 + 3 = 18 cm wide.
			if (this.filter.DoGenerateObject("EGB_BlokBudynku"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_BlokBudynku", "Kontrola poprawności bloków budynku", pdfDocument);
				blokBudTable = new Table();
				blokBudTable.Borders.Width = "0.5";
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(3)).Format.Alignment = ParagraphAlignment.Center;
				Row row = blokBudTable.AddRow();
				row.Shading.Color = Colors.LightGray;
				row.Format.Font.Bold = true;
				row.Format.Font.Size = 8;
				// Height 1 is a minimum in points. Rows still grow to fit their text.
				row.Height = 1;
				row.Format.Alignment = ParagraphAlignment.Center;
				// HeadingFormat repeats this row at the top of every page the table spans.
				row.HeadingFormat = true;
				row.Cells[0].AddParagraph("IdBudynku");
				row.Cells[1].AddParagraph("rodzajBloku");
				row.Cells[2].AddParagraph("SzczegolyBledu");
				row.Cells[3].AddParagraph("StartWersjaObiekt");
				if (this.blokbudError.Count > 0)
				{
					for (int i = 0; i < this.blokbudError.Count; i++)
					{
						row = blokBudTable.AddRow();
						row.Format.Font.Size = 8;
						row.VerticalAlignment = VerticalAlignment.Center;
						row.Cells[0].AddParagraph(blokbudError[i].IdRaport);
						// The block type and start version are turned into text with ToString. The
						// ?? "" only covers a null returned by ToString itself.
						row.Cells[1].AddParagraph(blokbudError[i].BlednyObiekt.RodzajBloku.ToString() ?? "");
						row.Cells[2].AddParagraph(blokbudError[i].SzczegolyBledu);
						row.Cells[3].AddParagraph(blokbudError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.UpdateProgress("Generacja EGB_BlokBudynku Ukończona");
			this.blokbudError.Clear();

			// Section for buildings. When maps are enabled, each error gets an image row before
			// its text row, and a page break follows the table.
			if (this.filter.DoGenerateObject("EGB_Budynek"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_Budynek", "Kontrola poprawności budynków", pdfDocument);
				blokBudTable = this.ReportTableHeadGen("Id Budynku", "szczegóły błędu", "Data");
				if (this.budError.Count > 0)
				{
					for (int i = 0; i < this.budError.Count; i++)
					{
						if(filter.DoGenerateMap("EGB_Budynek"))
							blokBudTable = this.AddRowWithMap(blokBudTable, budError[i].BlednyObiekt, budError[i].GetDzialki(this.gmlManager));
						blokBudTable = this.FillDetailedRow(blokBudTable, this.budError[i].IdRaport, this.budError[i].SzczegolyBledu, this.budError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
					if(this.filter.DoGenerateMap("EGB_Budynek"))
						blokBudSection.AddPageBreak();
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.UpdateProgress("Generacja EGB_Budynek Ukończona");
			this.budError.Clear();

			//EGB_DzialkaEwidencyjna
			if (this.filter.DoGenerateObject("EGB_DzialkaEwidencyjna"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_DzialkaEwidencyjna", "Kontrola poprawności działek ewidencyjnych", pdfDocument);
				blokBudTable = new Table();
				blokBudTable.Borders.Width = "0.5";
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(3)).Format.Alignment = ParagraphAlignment.Center;
				Row row = blokBudTable.AddRow();
				row.Shading.Color = Colors.LightGray;
				row.Format.Font.Bold = true;
				row.Format.Font.Size = 8;
				row.Height = 1;
				row.Format.Alignment = ParagraphAlignment.Center;
				row.HeadingFormat = true;

				blokBudTable = this.ReportTableHeadGen("Id Dzialki", "szczegóły błędu", "Data");
				// With maps enabled, a parcel gets an image row and then its text row, as
				// buildings do.
				if (this.dzialkaError.Count > 0)
				{
					for (int i = 0; i < this.dzialkaError.Count; i++)
					{
						if (filter.DoGenerateMap("EGB_DzialkaEwidencyjna"))
						{
							// The return value of AddRowWithMap can be ignored, because the method
							// adds to the same Table object and returns it.
							this.AddRowWithMap(blokBudTable, this.dzialkaError[i].BlednyObiekt, this.dzialkaError[i].GetDzialki(this.gmlManager));
						}
						this.FillDetailedRow(blokBudTable, this.dzialkaError[i].IdRaport, this.dzialkaError[i].SzczegolyBledu, this.dzialkaError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
					if (this.filter.DoGenerateMap("EGB_DzialkaEwidencyjna"))
					{
						blokBudSection.AddPageBreak();
					}
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.UpdateProgress("Generacja EGB_Budynek Ukończona");
			this.dzialkaError.Clear();

			// EGB_Dzierzawa
			this.GenerateDetailedSection(pdfDocument, this.dzierzawaError,
				"EGB_Dzierzawa",
				"Kontrola poprawności dzierżaw",
				"Nr Kancelaryjny");
			this.UpdateProgress("Generacja EGB_Dzierzawa Ukończona");
			this.dzierzawaError.Clear();

			// EGB_Instytucja
			this.GenerateDetailedSection(pdfDocument, this.instytucjaError,
				"EGB_Instytucja",
				"Kontrola poprawności instytucji",
				"Nazwa Pełna");
			this.UpdateProgress("Generacja EGB_Instytucja Ukończona");
			this.instytucjaError.Clear();

			// EGB_JednostkaEwidencyjna
			this.GenerateDetailedSection(pdfDocument, this.jedewidError,
				"EGB_JednostkaEwidencyjna",
				"Kontrola poprawności jednostek ewidencyjnych",
				"Id jednostki ewidencyjnej");
			this.UpdateProgress("Generacja EGB_JednostkaEwidencyjna Ukończona");
			this.jedewidError.Clear();

			//EGB_JednostkaRejestrowaBudynkow
			this.GenerateDetailedSection(pdfDocument, this.jedRejBudError,
				"EGB_JednostkaRejestrowaBudynkow",
				"Kontrola poprawności jednostek rejestrowych",
				"Id jednostki rejestrowej budynków");
			this.jedRejBudError.Clear();
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaBudynkow Ukończona");

			//EGB_JednostkaRejestrowaGruntow
			this.GenerateDetailedSection(pdfDocument, this.jedRejGruError,
				"EGB_JednostkaRejestrowaGruntow",
				"Kontrola poprawności jednostek rejestrowych",
				"Id jednostki rejestrowej gruntów");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaGruntow Ukończona");
			this.jedRejGruError.Clear();

			//EGB_JednostkaRejestrowaLokal
			this.GenerateDetailedSection(pdfDocument, this.jedRejLokError,
				"EGB_JednostkaRejestrowaLokali",
				"Kontrola poprawności jednostek rejestrowych",
				"Id jednostki rejestrowej Lokali");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaLokali Ukończona");
			this.jedRejLokError.Clear();

			// EGB_Klasouzytek
			this.GenerateDetailedSection(pdfDocument, this.klasouzytekError,
				"EGB_Klasouzytek",
				"Kontrola poprawności klasoużytków",
				"Oznaczenie Użytku");
			this.UpdateProgress("Generacja EGB_Klasouzytek Ukończona");
			this.klasouzytekError.Clear();

			//EGB_KonturKlasyfikacyjny
			if (this.filter.DoGenerateObject("EGB_KonturKlasyfikacyjny"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_KonturKlasyfikacyjny", "Kontrola poprawności konturów klasyfikacyjnych", pdfDocument);
				blokBudTable = this.ReportTableHeadGen("Id Konturu klasyfikacyjnego", "szczegóły błędu", "Data");

				// Contour errors use the three-column layout. Each map row spans all three columns
				// because AddRowWithMap merges to Columns.Count - 1.
				if (this.kontKlasError.Count > 0)
				{
					for (int i = 0; i < this.kontKlasError.Count; i++)
					{
						if (filter.DoGenerateMap("EGB_KonturKlasyfikacyjny"))
						{
							blokBudTable = this.AddRowWithMap(blokBudTable, this.kontKlasError[i].BlednyObiekt,
								this.kontKlasError[i].GetDzialki(this.gmlManager));
						}
						blokBudTable = this.FillDetailedRow(blokBudTable, this.kontKlasError[i].IdRaport, this.kontKlasError[i].SzczegolyBledu, this.kontKlasError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
					if (this.filter.DoGenerateMap("EGB_KonturKlasyfikacyjny"))
					{
						blokBudSection.AddPageBreak();
					}
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.UpdateProgress("Generacja BT_Dokument Ukończona");
			this.kontKlasError.Clear();

			// EGB_KonturUzytkuGruntowego
			if (this.filter.DoGenerate("EGB_KonturUzytkuGruntowego"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_KonturUzytkuGruntowego", "Kontrola poprawności użytków gruntowych", pdfDocument);
				blokBudTable = this.ReportTableHeadGen("Id użytku", "szczegóły błędu", "Data");
				if (this.kontUzyError.Count > 0)
				{
					for (int i = 0; i < this.kontUzyError.Count; i++)
					{
						if (filter.DoGenerateMap("EGB_KonturUzytkuGruntowego"))
						{
							blokBudTable = this.AddRowWithMap(blokBudTable, this.kontUzyError[i].BlednyObiekt,
								this.kontUzyError[i].GetDzialki(this.gmlManager));
						}
						this.FillDetailedRow(blokBudTable, this.kontUzyError[i].IdRaport, this.kontUzyError[i].SzczegolyBledu, this.kontUzyError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
					if (this.filter.DoGenerateMap("EGB_KonturUzytkuGruntowego"))
					{
						blokBudSection.AddPageBreak();
					}
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.UpdateProgress("Generacja EGB_KonturUzytkuGruntowego Ukończona");
			this.kontUzyError.Clear();

			// EGB_LokalSamodzielny
			this.GenerateDetailedSection(pdfDocument, this.lokalError,
				"EGB_LokalSamodzielny",
				"Kontrola poprawności lokali",
				"id Lokalu");
			this.UpdateProgress("Generacja EGB_LokalSamodzielny Ukończona");
			this.lokalError.Clear();

			// EGB_Malzenstwo
			this.GenerateDetailedSection(pdfDocument, this.malzenstwoError,
				"EGB_Malzenstwo",
				"Kontrola poprawności małżeństw",
				"ID Małżeństwa");
			this.UpdateProgress("Generacja EGB_Malzenstwo Ukończona");
			this.malzenstwoError.Clear();

			//EGB_ObiektTrwaleZwiazanyZBudynkiem
			if (this.filter.DoGenerate("EGB_ObiektTrwaleZwiazanyZBudynkiem"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_ObiektTrwaleZwiazanyZBudynkiem", "Kontrola poprawności obektów związanych z budynkiem", pdfDocument);
				blokBudTable = new Table();
				blokBudTable.Borders.Width = "0.5";
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(3)).Format.Alignment = ParagraphAlignment.Center;
				Row row = blokBudTable.AddRow();
				row.Shading.Color = Colors.LightGray;
				row.Format.Font.Bold = true;
				row.Format.Font.Size = 8;
				row.Height = 1;
				row.Format.Alignment = ParagraphAlignment.Center;
				row.HeadingFormat = true;
				row.Cells[0].AddParagraph("ID Obiektu trwale zwiazanego z budynkiem");
				row.Cells[1].AddParagraph("rodzajBloku");
				row.Cells[2].AddParagraph("SzczegolyBledu");
				row.Cells[3].AddParagraph("StartWersjaObiekt");
				if (this.obiektTrwalyError.Count > 0)
				{
					for (int i = 0; i < this.obiektTrwalyError.Count; i++)
					{
						// The four-value FillDetailedRow fills the first three cells, then writes
						// the fourth into the row it just added.
						this.FillDetailedRow(blokBudTable, this.obiektTrwalyError[i].IdRaport,
							this.obiektTrwalyError[i].BlednyObiekt.RodzajObiektuZwiazanegoZBudynkiem.ToString() ?? "",
							this.obiektTrwalyError[i].SzczegolyBledu,
							this.obiektTrwalyError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.obiektTrwalyError.Clear();
			this.UpdateProgress("Generacja EGB_ObiektTrwaleZwiazanyZBudynkiem Ukończona");

			//EGB_ObrebEwidencyjny
			if (this.filter.DoGenerate("EGB_ObrebEwidencyjny"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_ObrebEwidencyjny", "Kontrola poprawności obrębów ewidencyjnych", pdfDocument);
				blokBudTable = new Table();
				blokBudTable.Borders.Width = "0.5";
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(3)).Format.Alignment = ParagraphAlignment.Center;
				Row row = blokBudTable.AddRow();
				row.Shading.Color = Colors.LightGray;
				row.Format.Font.Bold = true;
				row.Format.Font.Size = 8;
				row.Height = 1;
				row.Format.Alignment = ParagraphAlignment.Center;
				row.HeadingFormat = true;
				row.Cells[0].AddParagraph("IdObrebu");
				row.Cells[1].AddParagraph("NazwaWlasna");
				row.Cells[2].AddParagraph("SzczegolyBledu");
				row.Cells[3].AddParagraph("StartWersjaObiekt");
				if (this.obrebError.Count > 0)
				{
					for (int i = 0; i < this.obrebError.Count; i++)
					{
						// A null NazwaWlasna is written as an empty cell. The start version is
						// turned into text with ToString.
						this.FillDetailedRow(blokBudTable, this.obrebError[i].IdRaport, this.obrebError[i].BlednyObiekt.NazwaWlasna ?? "", this.obrebError[i].SzczegolyBledu, this.obrebError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.obrebError.Clear();
			this.UpdateProgress("Generacja EGB_ObrebEwidencyjny Ukończona");

			// EGB_OperatTechniczny
			this.GenerateDetailedSection(pdfDocument, this.operatError,
				"EGB_OperatTechniczny",
				"Kontrola poprawności operatów technicznych",
				"Id Operatu");
			this.operatError.Clear();
			this.UpdateProgress("Generacja EGB_OperatTechniczny Ukończona");

			// EGB_OsobaFizyczna
			this.GenerateDetailedSection(pdfDocument, this.osobaError,
				"EGB_OsobaFizyczna",
				"Kontrola poprawności osób fizycznych",
				"Osoba");
			this.osobaError.Clear();
			this.UpdateProgress("Generacja EGB_OsobaFizyczna Ukończona");

			// EGB_PodmiotGrupowy
			this.GenerateDetailedSection(pdfDocument, this.podmGrupError,
				"EGB_PodmiotGrupowy",
				"Kontrola poprawności podmiotów grupowych",
				"Podmiot");
			this.podmGrupError.Clear();
			this.UpdateProgress("Generacja EGB_PodmiotGrupowy Ukończona");

			// EGB_PomieszczeniePrzynalezneDoLokalu
			this.GenerateDetailedSection(pdfDocument, this.pomieszczenieError,
				"EGB_PomieszczeniePrzynalezneDoLokalu",
				"Kontrola poprawności pomieszczeń przynależnych do lokalu",
				"ID pomieszczenia");
			this.pomieszczenieError.Clear();
			this.UpdateProgress("Generacja EGB_PomieszczeniePrzynalezneDoLokalu Ukończona");

			//EGB_PunktGraniczny
			if (filter.DoGenerate("EGB_PunktGraniczny"))
			{
				blokBudSection = this.GenerateSectionHeader("EGB_PunktGraniczny", "Kontrola poprawności punktów granicznych", pdfDocument);
				blokBudTable = new Table();
				blokBudTable.Borders.Width = "0.5";
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;
				blokBudTable.AddColumn(Unit.FromCentimeter(3)).Format.Alignment = ParagraphAlignment.Center;
				Row row = blokBudTable.AddRow();
				row.Shading.Color = Colors.LightGray;
				row.Format.Font.Bold = true;
				row.Format.Font.Size = 8;
				row.Height = 1;
				row.Format.Alignment = ParagraphAlignment.Center;
				row.HeadingFormat = true;
				row.Cells[0].AddParagraph("IdPunktu");
				row.Cells[1].AddParagraph("OznWMaterialeZrodlowym");
				row.Cells[2].AddParagraph("SzczegolyBledu");
				row.Cells[3].AddParagraph("StartWersjaObiekt");
				if (this.granicznikError.Count > 0)
				{
					for (int i = 0; i < this.granicznikError.Count; i++)
					{
						if (filter.DoGenerateMap("EGB_PunktGraniczny"))
						{
							blokBudTable = this.AddRowWithMap(blokBudTable, this.granicznikError[i].BlednyObiekt,
								this.granicznikError[i].GetDzialki(this.gmlManager));
						}
						// A null OznWMaterialeZrodlowym becomes an empty cell. With maps enabled,
						// the image row comes first and this text row follows it.
						this.FillDetailedRow(blokBudTable, this.granicznikError[i].IdRaport, this.granicznikError[i].BlednyObiekt.OznWMaterialeZrodlowym??"", this.granicznikError[i].SzczegolyBledu, 
							this.granicznikError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
					}
					blokBudSection.Add(blokBudTable);
					if (filter.DoGenerateMap("EGB_PunktGraniczny"))
					{
						blokBudSection.AddPageBreak();
					}
				}
				else
				{
					var p = blokBudSection.AddParagraph();
					p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
				}
			}
			this.granicznikError.Clear();
			this.UpdateProgress("Generacja EGB_PunktGraniczny Ukończona");

			// EGB_UdzialDzierzawy
			this.GenerateDetailedSection(pdfDocument, this.udzialDzierError,
				"EGB_UdzialDzierzawy",
				"Kontrola poprawności udziałów dzierżawy",
				"ID Udziału");
			this.udzialDzierError.Clear();
			this.UpdateProgress("Generacja EGB_UdzialDzierzawy Ukończona");

			// EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST
			this.GenerateDetailedSection(pdfDocument, this.udzialGospError,
				"EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST",
				"Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego",
				"Podgrupa Rejestrowa");
			this.udzialGospError.Clear();
			this.UpdateProgress("Generacja EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST Ukończona");

			// EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
			this.GenerateDetailedSection(pdfDocument, this.udzialWladError,
				"EGB_UdzialWeWladaniuNieruchomosciaSPLubJST",
				"Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego",
				"Przedmiot");
			this.udzialWladError.Clear();
			this.UpdateProgress("Generacja EGB_UdzialWeWladaniuNieruchomosciaSPLubJST Ukończona");

			// EGB_UdzialWlasnosci
			this.GenerateDetailedSection(pdfDocument, this.udzialWlasError,
				"EGB_UdzialWlasnosci",
				"Kontrola poprawności udziałów własności",
				"Udział");
			this.udzialWlasError.Clear();
			this.UpdateProgress("Generacja EGB_UdzialWlasnosci Ukończona");

			// EGB_ZarzadSpolkiWspolnotyGruntowej
			this.GenerateDetailedSection(pdfDocument, this.zarzadError,
				"EGB_ZarzadSpolkiWspolnotyGruntowej",
				"Kontrola poprawności zarządu spółki wspólnoty gruntowej",
				"Zarząd");
			this.zarzadError.Clear();
			this.UpdateProgress("Generacja EGB_ZarzadSpolkiWspolnotyGruntowej Ukończona");

			// EGB_Zmiana
			this.GenerateDetailedSection(pdfDocument, this.zmianaError,
				"EGB_Zmiana",
				"Kontrola poprawności zamiany",
				"ID zmiany");
			this.zmianaError.Clear();
			this.UpdateProgress("Generacja EGB_Zmiana Ukończona");

			// The XSD section is always attempted and does its own filter check. The other-errors
			// section is written only when the list has entries.
			this.GenerateDetailedSectionXsd(pdfDocument, this.xsdError);
			this.xsdError.Clear();
			this.UpdateProgress("Genaracja XSD Ukończona.");
			if (this.otherErrors.Count > 0)
			{
				this.GenerateDetailedSectionOther(pdfDocument, this.otherErrors);
				this.UpdateProgress("Generacja pozostałych błędów ukończona.");
			}
			this.otherErrors.Clear();

			// Rendering must come after every AddImage call, because the image files are read and
			// then deleted inside CreateDocument.
			return this.CreateDocument(pdfDocument);
		}

		// tablice dla raportu błędów

		private Table ReportTableHeadGen(string head1, string head2)
		{
			// Two-column table of 4 + 12 = 16 cm with a grey heading row. HeadingFormat repeats
			// that row on every page.
			Table blokBudTable = new Table();
			blokBudTable.Borders.Width = "0.5";
			blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
			blokBudTable.AddColumn(Unit.FromCentimeter(12)).Format.Alignment = ParagraphAlignment.Left;
			Row row = blokBudTable.AddRow();
			row.Shading.Color = Colors.LightGray;
			row.Format.Font.Bold = true;
			row.Format.Font.Size = 8;
			row.Height = 1;
			row.Format.Alignment = ParagraphAlignment.Center;
			row.HeadingFormat = true;
			row.Cells[0].AddParagraph(head1);
			row.Cells[1].AddParagraph(head2);
			return blokBudTable;
		}

		private Table ReportTableHeadGen(string head1, string head2, string head3)
		{
			// Three-column table of 4 + 7 + 3 = 14 cm. The third column is centred for the date or
			// version value.
			Table blokBudTable = new Table();
			blokBudTable.Borders.Width = "0.5";
			blokBudTable.AddColumn(Unit.FromCentimeter(4)).Format.Alignment = ParagraphAlignment.Left;
			blokBudTable.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;
			blokBudTable.AddColumn(Unit.FromCentimeter(3)).Format.Alignment = ParagraphAlignment.Center;
			Row row = blokBudTable.AddRow();
			row.Shading.Color = Colors.LightGray;
			row.Format.Font.Bold = true;
			row.Format.Font.Size = 8;
			row.Height = 1;
			row.Format.Alignment = ParagraphAlignment.Center;
			row.HeadingFormat = true;
			row.Cells[0].AddParagraph(head1);
			row.Cells[1].AddParagraph(head2);
			row.Cells[2].AddParagraph(head3);
			return blokBudTable;
		}

		/// <summary>
		/// Adds one row in 8-point text, vertically centred. The table must have at least as many
		/// columns as the cells filled here. The same table is returned so that calls can be
		/// chained.
		/// </summary>
		private Table FillDetailedRow(Table table, string cell0, string cell1)
		{
			Row gnoRow = table.AddRow();
			gnoRow.Format.Font.Size = 8;
			gnoRow.VerticalAlignment = VerticalAlignment.Center;
			gnoRow.Cells[0].AddParagraph(cell0);
			gnoRow.Cells[1].AddParagraph(cell1);
			return table;
		}

		private Table FillDetailedRow(Table table, string cell0, string cell1, string cell2)
		{
			Row gnoRow = table.AddRow();
			gnoRow.Format.Font.Size = 8;
			gnoRow.VerticalAlignment = VerticalAlignment.Center;
			gnoRow.Cells[0].AddParagraph(cell0);
			gnoRow.Cells[1].AddParagraph(cell1);
			gnoRow.Cells[2].AddParagraph(cell2);
			return table;
		}

		/// <summary>
		/// Only for tables with at least four columns. Rows.LastObject is the row the three-value
		/// overload has just added.
		/// </summary>
		private Table FillDetailedRow(Table table, string cell0, string cell1, string cell2, string cell3)
		{
			table = this.FillDetailedRow(table, cell0, cell1, cell2);
			((Row)table.Rows.LastObject).Cells[3].AddParagraph(cell3);
			return table;
		}

		#region Gnojony raport-------------------------------------------

		/// <summary>
		/// Groups the errors of one type by their SzczegolyBledu text and makes one table per
		/// group. The grey heading shows the text, how many errors share it, and the NrBledu of the
		/// first error in the group. The rows below list each object. For example, three errors
		/// where two share a text give two tables, one of them showing "Liczba błędów: 2".
		/// </summary>
		private Section GenerateSimplifiedSection<T>(Document pdfDocument, List<T> errorList,
					string header0,
					string header1) where T : IRaportDataInterface
		{
			if (!this.filter.DoGenerate(header0))
			{
				return null;
			}
			Section pdfSection = this.GenerateSectionHeader(header0, header1, pdfDocument);
			if (errorList.Count > 0)
			{
				Dictionary<string, ZsinErrorsReport.TmpKey> tmp = new Dictionary<string, ZsinErrorsReport.TmpKey>();
				foreach (T t in errorList)
				{
					// A key with an empty object list is built for every error, but it is only
					// stored when the details text has not been seen before.
					ZsinErrorsReport.TmpKey tmpKey = new ZsinErrorsReport.TmpKey (t.NrBledu.ToString(), new List<string>());
					if (tmp.ContainsKey(t.SzczegolyBledu))
					{
						// Each entry is the IdRaport followed by the notes, the faulty attribute
						// names and the faulty values. Values that are empty or whitespace are
						// written as BRAK.
						tmp[t.SzczegolyBledu].b.Add(t.IdRaport + "\n(" +t.Uwagi + " [błędne wartości " + t.BledneAtrybuty + ":" + (string.IsNullOrWhiteSpace(t.BledneWartosci) ? "BRAK" : t.BledneWartosci) + "])");
					}
					else
					{
						tmp.Add(t.SzczegolyBledu, tmpKey);
						tmp[t.SzczegolyBledu].b.Add(t.IdRaport + "\n(" +t.Uwagi + " [błędne wartości " + t.BledneAtrybuty + ": " + (string.IsNullOrWhiteSpace(t.BledneWartosci)?"BRAK":t.BledneWartosci) + "])");
					}
				}
				int i = 0;
				foreach(KeyValuePair<string, ZsinErrorsReport.TmpKey> kvp in tmp)
				{
					Table table = this.PreprocessTable(kvp.Key, kvp.Value.a, kvp.Value.b.Count);
					// AddSimplifiedDataZsin hides the bottom border of every entry row, so the
					// line after this one makes the last row's border visible again to close the
					// table.
					table = this.AddSimplifiedDataZsin(table, kvp.Value.b);
					((Row)table.Rows.LastObject).Borders.Bottom.Visible = true;
					pdfSection.Add(table);
					i++;
					// Progress counts groups but divides by the number of errors. For example, 5
					// errors in 2 groups end at 2/5.
					this.UpdatePartialProgress(new RaportProgressArgs(i, errorList.Count, header0));
				}
			}
			else
			{
				var p = pdfSection.AddParagraph();
				p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
			}

			return pdfSection;
		}

		/// <summary>
		/// Generuje raport zgodnosci GSD z ZSINem z podzialem błędów na kategorie i podkategorie
		/// </summary>
		public MemoryStream CreateSimplifiedErrorsReport()
		{
			// FillLists is called without czyZsin here, so no error numbers are skipped. Grouped
			// sections replace the per-error tables of the detailed report.
			this.done = 0;
            // inicjalizacja pdf
            Document pdfDocument = new Document();
			pdfDocument = this.DocumentParameters(pdfDocument, 9, 14);

			this.FillLists();
			pdfDocument = this.InitializeErrorsRaport(pdfDocument);
			Section pdfSection = GenerateFirstPage(pdfDocument);

			this.GenerateSimplifiedSection(pdfDocument, this.dokumentError,
				"BT_Dokument",
				"Kontrola poprawności dokumentów");
			this.UpdateProgress("Generacja BT_Dokument Ukończona");
			this.dokumentError.Clear();

			// EGB_Adres
			this.GenerateSimplifiedSection(pdfDocument, this.adresError,
				"EGB_Adres",
				"Kontrola poprawności adresów");
			this.UpdateProgress("Generacja EGB_Adres Ukończona");
			this.adresError.Clear();

			// EGB_ArkuszEwidencyjny
			this.GenerateSimplifiedSection(pdfDocument, this.arkuszError,
				"EGB_ArkuszEwidencyjny",
				"Kontrola poprawności arkuszy ewidencyjnych");
			this.UpdateProgress("Generacja EGB_ArkuszEwidencyjny Ukończona");
			this.arkuszError.Clear();

			//EGB_BlokBudynku
			this.GenerateSimplifiedSection(pdfDocument, this.blokbudError,
				"EGB_BlokBudynku",
				"Kontrola poprawności bloków budynku");
			this.UpdateProgress("Generacja EGB_BlokBudynku Ukończona");
			this.blokbudError.Clear();

			this.GenerateSimplifiedSection(pdfDocument, this.budError,
				"EGB_Budynek",
				"Kontrola poprawności budynków");
			this.UpdateProgress("Generacja EGB_Budynek Ukończona");
			this.budError.Clear();

			//EGB_DzialkaEwidencyjna
			this.GenerateSimplifiedSection(pdfDocument, this.dzialkaError,
				"EGB_DzialkaEwidencyjna",
				"Kontrola poprawności działek ewidencyjnych");
			this.UpdateProgress("Generacja EGB_DzialkaEwidencyjna Ukończona");
			this.dzialkaError.Clear();

			// EGB_Dzierzawa
			this.GenerateSimplifiedSection(pdfDocument, this.dzierzawaError,
				"EGB_Dzierzawa",
				"Kontrola poprawności dzierżaw");
			this.UpdateProgress("Generacja EGB_Dzierzawa Ukończona");
			this.dzierzawaError.Clear();

			// EGB_Instytucja
			this.GenerateSimplifiedSection(pdfDocument, this.instytucjaError,
				"EGB_Instytucja",
				"Kontrola poprawności instytucji");
			this.UpdateProgress("Generacja EGB_Instytucja Ukończona");
			this.instytucjaError.Clear();

			// EGB_JednostkaEwidencyjna
			this.GenerateSimplifiedSection(pdfDocument, this.jedewidError,
				"EGB_JednostkaEwidencyjna",
				"Kontrola poprawności jednostek ewidencyjnych");
			this.UpdateProgress("Generacja EGB_JednostkaEwidencyjna Ukończona");
			this.jedewidError.Clear();

			//EGB_JednostkaRejestrowaBudynkow
			this.GenerateSimplifiedSection(pdfDocument, this.jedRejBudError,
				"EGB_JednostkaRejestrowaBudynkow",
				"Kontrola poprawności jednostek rejestrowych");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaBudynkow Ukończona");
			this.jedRejBudError.Clear();

			//EGB_JednostkaRejestrowaGruntow
			this.GenerateSimplifiedSection(pdfDocument, this.jedRejGruError,
				"EGB_JednostkaRejestrowaGruntow",
				"Kontrola poprawności jednostek rejestrowych");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaGruntow Ukończona");
			this.jedRejGruError.Clear();

			//EGB_JednostkaRejestrowaLokal
			this.GenerateSimplifiedSection(pdfDocument, this.jedRejLokError,
				"EGB_JednostkaRejestrowaLokali",
				"Kontrola poprawności jednostek rejestrowych");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaLokali Ukończona");
			this.jedRejLokError.Clear();

			// EGB_Klasouzytek
			this.GenerateSimplifiedSection(pdfDocument, this.klasouzytekError,
				"EGB_Klasouzytek",
				"Kontrola poprawności klasoużytków");
			this.UpdateProgress("Generacja EGB_Klasouzytek Ukończona");
			this.klasouzytekError.Clear();

			//EGB_KonturKlasyfikacyjny
			this.GenerateSimplifiedSection(pdfDocument, this.kontKlasError,
				"EGB_KonturKlasyfikacyjny",
				"Kontrola poprawności konturów klasyfikacyjnych");
			this.UpdateProgress("Generacja EGB_KonturKlasyfikacyjny Ukończona");
			this.kontKlasError.Clear();

			// EGB_KonturUzytkuGruntowego
			this.GenerateSimplifiedSection(pdfDocument, this.kontUzyError,
				"EGB_KonturUzytkuGruntowego",
				"Kontrola poprawności użytków gruntowych");
			this.UpdateProgress("Generacja EGB_KonturUzytkuGruntowego Ukończona");
			this.kontUzyError.Clear();

			// EGB_LokalSamodzielny
			this.GenerateSimplifiedSection(pdfDocument, this.lokalError,
				"EGB_LokalSamodzielny",
				"Kontrola poprawności lokali");
			this.UpdateProgress("Generacja EGB_LokalSamodzielny Ukończona");
			this.lokalError.Clear();

			// EGB_Malzenstwo
			this.GenerateSimplifiedSection(pdfDocument, this.malzenstwoError,
				"EGB_Malzenstwo",
				"Kontrola poprawności małżeństw");
			this.UpdateProgress("Generacja EGB_Malzenstwo Ukończona");
			this.malzenstwoError.Clear();

			//EGB_ObiektTrwaleZwiazanyZBudynkiem
			this.GenerateSimplifiedSection(pdfDocument, this.obiektTrwalyError,
				"EGB_ObiektTrwaleZwiazanyZBudynkiem",
				"Kontrola poprawności obektów związanych z budynkiem");
			this.UpdateProgress("Generacja EGB_ObiektTrwaleZwiazanyZBudynkiem Ukończona");
			this.obiektTrwalyError.Clear();

			//EGB_ObrebEwidencyjny
			this.GenerateSimplifiedSection(pdfDocument, this.obrebError,
				"EGB_ObrebEwidencyjny",
				"Kontrola poprawności obrębów ewidencyjnych");
			this.UpdateProgress("Generacja EGB_ObrebEwidencyjny Ukończona");
			this.obrebError.Clear();


			// EGB_OperatTechniczny
			this.GenerateSimplifiedSection(pdfDocument, this.operatError,
				"EGB_OperatTechniczny",
				"Kontrola poprawności operatów technicznych");
			this.UpdateProgress("Generacja EGB_OperatTechniczny Ukończona");
			this.operatError.Clear();

			// EGB_OsobaFizyczna
			this.GenerateSimplifiedSection(pdfDocument, this.osobaError,
				"EGB_OsobaFizyczna",
				"Kontrola poprawności osób fizycznych");
			this.UpdateProgress("Generacja EGB_OsobaFizyczna Ukończona");
			this.osobaError.Clear();

			// EGB_PodmiotGrupowy
			this.GenerateSimplifiedSection(pdfDocument, this.podmGrupError,
				"EGB_PodmiotGrupowy",
				"Kontrola poprawności podmiotów grupowych");
			this.UpdateProgress("Generacja EGB_PodmiotGrupowy Ukończona");
			this.podmGrupError.Clear();

			// EGB_PomieszczeniePrzynalezneDoLokalu
			this.GenerateSimplifiedSection(pdfDocument, this.pomieszczenieError,
				"EGB_PomieszczeniePrzynalezneDoLokalu",
				"Kontrola poprawności pomieszczeń przynależnych do lokalu");
			this.UpdateProgress("Generacja EGB_PomieszczeniePrzynalezneDoLokalu Ukończona");
			this.pomieszczenieError.Clear();

			//EGB_PunktGraniczny
			this.GenerateSimplifiedSection(pdfDocument, this.granicznikError,
				"EGB_PunktGraniczny",
				"Kontrola poprawności punktów granicznych");
			this.UpdateProgress("Generacja EGB_PunktGraniczny Ukończona");
			this.granicznikError.Clear();


			// EGB_UdzialDzierzawy
			this.GenerateSimplifiedSection(pdfDocument, this.udzialDzierError,
				"EGB_UdzialDzierzawy",
				"Kontrola poprawności udziałów dzierżawy");
			this.UpdateProgress("Generacja EGB_UdzialDzierzawy Ukończona");
			this.udzialDzierError.Clear();


			// EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST
			this.GenerateSimplifiedSection(pdfDocument, this.udzialGospError,
				"EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST",
				"Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego");
			this.UpdateProgress("Generacja EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST Ukończona");
			this.udzialGospError.Clear();


			// EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
			this.GenerateSimplifiedSection(pdfDocument, this.udzialWladError,
				"EGB_UdzialWeWladaniuNieruchomosciaSPLubJST",
				"Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego");
			this.UpdateProgress("Generacja EGB_UdzialWeWladaniuNieruchomosciaSPLubJST Ukończona");
			this.udzialWladError.Clear();

			// EGB_UdzialWlasnosci
			this.GenerateSimplifiedSection(pdfDocument, this.udzialWlasError,
				"EGB_UdzialWlasnosci",
				"Kontrola poprawności udziałów własności");
			this.UpdateProgress("Generacja EGB_UdzialWlasnosci Ukończona");
			this.udzialWlasError.Clear();

			// EGB_ZarzadSpolkiWspolnotyGruntowej
			this.GenerateSimplifiedSection(pdfDocument, this.zarzadError,
				"EGB_ZarzadSpolkiWspolnotyGruntowej",
				"Kontrola poprawności zarządu spółki wspólnoty gruntowej");
			this.UpdateProgress("Generacja EGB_ZarzadSpolkiWspolnotyGruntowej Ukończona");
			this.zarzadError.Clear();

			// EGB_Zmiana
			this.GenerateSimplifiedSection(pdfDocument, this.zmianaError,
				"EGB_Zmiana",
				"Kontrola poprawności zamiany");
			this.UpdateProgress("Generacja EGB_Zmiana Ukończona");
			this.zmianaError.Clear();

			this.GenerateDetailedSectionXsd(pdfDocument, this.xsdError);
			this.xsdError.Clear();
			this.UpdateProgress("Genaracja XSD Ukończona.");
			if (this.otherErrors.Count > 0)
			{
				this.GenerateDetailedSectionOther(pdfDocument, this.otherErrors);
				this.UpdateProgress("Generacja pozostałych błędów ukończona.");
			}
			this.otherErrors.Clear();

			return this.CreateDocument(pdfDocument);
		}

		private Table AddSimplifiedData(Table table, List<string> errorList)
		{
			int i = 0;
			foreach (string s in errorList)
			{
				if (i > 5)
				{
					table.Rows[1].Cells[1].AddParagraph("I jeszcze: " + (errorList.Count - i).ToString() + " blednych obiektow.");
					break;
				}
				table.Rows[1].Cells[1].AddParagraph(s);
				i++;
			}
			return table;
		}

		/// <summary>
		/// Adds one row per entry, numbered from 1. MergeRight = 2 spans columns 0 to 2, the full
		/// 17 cm of PreprocessTable. Hidden bottom borders make the entries read as one block.
		/// </summary>
		private Table AddSimplifiedDataZsin(Table table, List<string> errorList)
		{
			int i = 1;
			foreach (string s in errorList)
			{
				Row r1 = table.AddRow();
				r1.Cells[0].MergeRight = 2;
				r1.Cells[0].AddParagraph(i.ToString()+". " + s).Format.SpaceAfter = Unit.FromCentimeter(0.25);
				r1.Borders.Bottom.Visible = false;
				i++;
			}
			return table;
		}

		/// <summary>
		/// Three columns of 3 + 11 + 3 = 17 cm. Two grey heading rows repeat on each page. The
		/// first holds the details text across columns 0 and 1 and the count in column 2. The
		/// second holds the label and the error number. The border between the two rows is hidden.
		/// </summary>
		private Table PreprocessTable(string str1, string str2, int count)
		{
			Table table = new Table();
			table.Borders.Width = "0.5";
			table.AddColumn(Unit.FromCentimeter(3));
			table.AddColumn(Unit.FromCentimeter(11));
			table.AddColumn(Unit.FromCentimeter(3));
			Row row = table.AddRow();
			row.Shading.Color = Colors.LightGray;
			row.Borders.Bottom.Visible = false;
			row.HeadingFormat = true;
			Cell cell = row.Cells[0];
			cell.MergeRight = 1;
			cell.AddParagraph(str1);
			cell.Format.Font.Bold = true;
			cell = row.Cells[2];
			cell.AddParagraph("Liczba błędów: " + count.ToString());
			cell.Borders.Bottom.Visible = false;
			cell.Format.Font.Bold = true;



			row = table.AddRow();
			row.HeadingFormat = true;
			row.Shading.Color = Colors.LightGray;
			row.Borders.Top.Visible = false;
			row.Cells[0].AddParagraph("błędne obiekty:").Format.Font.Bold = true;
			row.Cells[0].MergeRight = 1;
			cell = row.Cells[2];
			cell.AddParagraph("[Nr błędu: " + str2 + "]");
			cell.Format.Font.Bold = true;
			return table;
		}

		/// <summary>
		///	Metoda tworzy Raport dla danych typów obiektów i dodaje je do istniejącego pdf
		/// </summary>
		/// <param name="part">Główny podrozdział generacji raportów</param>
		public MemoryStream CreateErrorsReportByObjectsSplitToParts(RaportPart part, bool czyZsin = false)
		{

			// Writes only the section chosen by part. The map created in the using block is
			// disposed at its end, so the map field refers to a disposed map after this method
			// returns.
			this.done = 0;

            // inicjalizacja pdf
            Document pdfDocument = new Document();
			pdfDocument = this.DocumentParameters(pdfDocument, 9, 14);

			if (czyZsin)
			{
				pdfDocument = this.InitializeErrorsRaportZsin(pdfDocument);
				this.FillLists(czyZsin);
			}
			else
			{
				pdfDocument = this.InitializeErrorsRaport(pdfDocument);
				this.FillLists();
			}

			// Layers for all features in gmlManager make the background of every snapshot drawn by
			// GenerateOrderedRaportMapSection.
			using (map = MapRenderer.SytaVio2SharpMap.GenerateEGBLayers(gmlManager.GetFeatures()).GenerateMapObject())
			{
				// Only the list for the chosen part gets a section. The other lists stay filled
				// until the next report on this instance, whose FillLists empties them.
				switch (part)
				{
					// Each case reports 0 of 1 before its section starts, as a start marker.
					case RaportPart.BT_Dokument:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje BT_Dokument"));
						this.GenerateSimplifiedSection(pdfDocument, this.dokumentError,
							"BT_Dokument",
							"Kontrola poprawności dokumentów");
						this.dokumentError.Clear();
						break;
					case RaportPart.EGB_Adres:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Adres"));
						this.GenerateSimplifiedSection(pdfDocument, this.adresError,
							"EGB_Adres",
							"Kontrola poprawności adresów");
						this.adresError.Clear();
						break;
					case RaportPart.EGB_ArkuszEwidencyjny:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ArkuszEwidencyjny"));
						this.GenerateSimplifiedSection(pdfDocument, this.arkuszError,
							"EGB_ArkuszEwidencyjny",
							"Kontrola poprawności arkuszy ewidencyjnych");
						this.arkuszError.Clear();
						break;
					case RaportPart.EGB_BlokBudynku:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_BlokBudynku"));
						this.GenerateSimplifiedSection(pdfDocument, this.blokbudError,
							"EGB_BlokBudynku",
							"Kontrola poprawności bloków budynku");
						this.blokbudError.Clear();
						break;
					case RaportPart.EGB_Budynek:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Budynek"));
						// Only buildings and boundary points use the section with map snapshots in
						// this method. Parcels and contours get the grouped text section.
						this.GenerateOrderedRaportMapSection<ER_Budynek, EGB_Budynek>(pdfDocument, this.budError,
							"EGB_Budynek",
							"Kontrola poprawności budynków");
						this.budError.Clear();
						break;
					case RaportPart.EGB_DzialkaEwidencyjna:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_DzialkaEwidencyjna"));
						this.GenerateSimplifiedSection(pdfDocument, this.dzialkaError,
							"EGB_DzialkaEwidencyjna",
							"Kontrola poprawności działek ewidencyjnych");
						this.dzialkaError.Clear();
						break;
					case RaportPart.EGB_Dzierzawa:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Dzierzawa"));
						this.GenerateSimplifiedSection(pdfDocument, this.dzierzawaError,
							"EGB_Dzierzawa",
							"Kontrola poprawności dzierżaw");
						this.dzierzawaError.Clear();
						break;
					case RaportPart.EGB_Instytucja:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Instytucja"));
						this.GenerateSimplifiedSection(pdfDocument, this.instytucjaError,
							"EGB_Instytucja",
							"Kontrola poprawności instytucji");
						this.instytucjaError.Clear();
						break;
					case RaportPart.EGB_JednostkaEwidencyjna:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaEwidencyjna"));
						this.GenerateSimplifiedSection(pdfDocument, this.jedewidError,
							"EGB_JednostkaEwidencyjna",
							"Kontrola poprawności jednostek ewidencyjnych");
						this.jedewidError.Clear();
						break;
					case RaportPart.EGB_JednostkaRejestrowaBudynkow:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaRejestrowaBudynkow"));
						this.GenerateSimplifiedSection(pdfDocument, this.jedRejBudError,
							"EGB_JednostkaRejestrowaBudynkow",
							"Kontrola poprawności jednostek rejestrowych");
						this.jedRejBudError.Clear();
						break;
					case RaportPart.EGB_JednostkaRejestrowaGruntow:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaRejestrowaGruntow"));
						this.GenerateSimplifiedSection(pdfDocument, this.jedRejGruError,
							"EGB_JednostkaRejestrowaGruntow",
							"Kontrola poprawności jednostek rejestrowych");
						this.jedRejGruError.Clear();
						break;
					case RaportPart.EGB_JednostkaRejestrowaLokali:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaRejestrowaLokali"));
						this.GenerateSimplifiedSection(pdfDocument, this.jedRejLokError,
							"EGB_JednostkaRejestrowaLokali",
							"Kontrola poprawności jednostek rejestrowych");
						this.jedRejLokError.Clear();
						break;
					case RaportPart.EGB_Klasouzytek:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Klasouzytek"));
						this.GenerateSimplifiedSection(pdfDocument, this.klasouzytekError,
							"EGB_Klasouzytek",
							"Kontrola poprawności klasoużytków");
						this.klasouzytekError.Clear();
						break;
					case RaportPart.EGB_KonturKlasyfikacyjny:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_KonturKlasyfikacyjny"));
						this.GenerateSimplifiedSection(pdfDocument, this.kontKlasError,
							"EGB_KonturKlasyfikacyjny",
							"Kontrola poprawności konturów klasyfikacyjnych");
						this.kontKlasError.Clear();
						break;
					case RaportPart.EGB_KonturUzytkuGruntowego:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_KonturUzytkuGruntowego"));
						this.GenerateSimplifiedSection(pdfDocument, this.kontUzyError,
							"EGB_KonturUzytkuGruntowego",
							"Kontrola poprawności użytków gruntowych");
						this.kontUzyError.Clear();
						break;
					case RaportPart.EGB_LokalSamodzielny:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_LokalSamodzielny"));
						this.GenerateSimplifiedSection(pdfDocument, this.lokalError,
							"EGB_LokalSamodzielny",
							"Kontrola poprawności lokali");
						this.lokalError.Clear();
						break;
					case RaportPart.EGB_Malzenstwo:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Malzenstwo"));
						this.GenerateSimplifiedSection(pdfDocument, this.malzenstwoError,
							"EGB_Malzenstwo",
							"Kontrola poprawności małżeństw");
						this.malzenstwoError.Clear();
						break;
					case RaportPart.EGB_ObiektTrwaleZwiazanyZBudynkiem:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ObiektTrwaleZwiazanyZBudynkiem"));
						this.GenerateSimplifiedSection(pdfDocument, this.obiektTrwalyError,
							"EGB_ObiektTrwaleZwiazanyZBudynkiem",
							"Kontrola poprawności obektów związanych z budynkiem");
						this.obiektTrwalyError.Clear();
						break;
					case RaportPart.EGB_ObrebEwidencyjny:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ObrebEwidencyjny"));
						this.GenerateSimplifiedSection(pdfDocument, this.obrebError,
							"EGB_ObrebEwidencyjny",
							"Kontrola poprawności obrębów ewidencyjnych");
						this.obrebError.Clear();
						break;
					case RaportPart.EGB_OperatTechniczny:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_OperatTechniczny"));
						this.GenerateSimplifiedSection(pdfDocument, this.operatError,
							"EGB_OperatTechniczny",
							"Kontrola poprawności operatów technicznych");
						this.operatError.Clear();
						break;
					case RaportPart.EGB_OsobaFizyczna:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_OsobaFizyczna"));
						this.GenerateSimplifiedSection(pdfDocument, this.osobaError,
							"EGB_OsobaFizyczna",
							"Kontrola poprawności osób fizycznych");
						this.osobaError.Clear();
						break;
					case RaportPart.EGB_PodmiotGrupowy:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_PodmiotGrupowy"));
						this.GenerateSimplifiedSection(pdfDocument, this.podmGrupError,
							"EGB_PodmiotGrupowy",
							"Kontrola poprawności podmiotów grupowych");
						this.podmGrupError.Clear();
						break;
					case RaportPart.EGB_PomieszczeniePrzynalezneDoLokalu:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_PomieszczeniePrzynalezneDoLokalu"));
						this.GenerateSimplifiedSection(pdfDocument, this.pomieszczenieError,
							"EGB_PomieszczeniePrzynalezneDoLokalu",
							"Kontrola poprawności pomieszczeń przynależnych do lokalu");
						this.pomieszczenieError.Clear();
						break;
					case RaportPart.EGB_PunktGraniczny:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_PunktGraniczny"));
						this.GenerateOrderedRaportMapSection<ER_PunktGraniczny, EGB_PunktGraniczny>(pdfDocument, this.granicznikError,
							"EGB_PunktGraniczny",
							"Kontrola poprawności punktów granicznych");
						this.granicznikError.Clear();
						break;
					case RaportPart.EGB_UdzialDzierzawy:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialDzierzawy"));
						this.GenerateSimplifiedSection(pdfDocument, this.udzialDzierError,
							"EGB_UdzialDzierzawy",
							"Kontrola poprawności udziałów dzierżawy");
						this.udzialDzierError.Clear();
						break;
					case RaportPart.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST"));
						this.GenerateSimplifiedSection(pdfDocument, this.udzialGospError,
							"EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST",
							"Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego");
						this.udzialGospError.Clear();
						break;
					case RaportPart.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialWeWladaniuNieruchomosciaSPLubJST"));
						this.GenerateSimplifiedSection(pdfDocument, this.udzialWladError,
							"EGB_UdzialWeWladaniuNieruchomosciaSPLubJST",
							"Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego");
						this.udzialWladError.Clear();
						break;
					case RaportPart.EGB_UdzialWlasnosci:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialWlasnosci"));
						this.GenerateSimplifiedSection(pdfDocument, this.udzialWlasError,
							"EGB_UdzialWlasnosci",
							"Kontrola poprawności udziałów własności");
						this.udzialWlasError.Clear();
						break;
					case RaportPart.EGB_ZarzadSpolkiWspolnotyGruntowej:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ZarzadSpolkiWspolnotyGruntowej"));
						this.GenerateSimplifiedSection(pdfDocument, this.zarzadError,
							"EGB_ZarzadSpolkiWspolnotyGruntowej",
							"Kontrola poprawności zarządu spółki wspólnoty gruntowej");
						this.zarzadError.Clear();
						break;
					case RaportPart.EGB_Zmiana:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Zmiana"));
						this.GenerateSimplifiedSection(pdfDocument, this.zmianaError,
							"EGB_Zmiana",
							"Kontrola poprawności zamiany");
						this.zmianaError.Clear();
						break;
					case RaportPart.XSD:
						this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje błędów XSD."));
						this.GenerateDetailedSectionXsd(pdfDocument, this.xsdError);
						this.xsdError.Clear();
						break;
					case RaportPart.Bledy_Inne:
						// The other-errors section is written only when the list has entries. The
						// list is cleared in either case.
						if (this.otherErrors.Count > 0)
						{
							this.UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje pozostałych błędów."));
							this.GenerateDetailedSectionOther(pdfDocument, this.otherErrors);
						}
						this.otherErrors.Clear();
						break;
					default: break;
				}
				// FillLists and the Initialize methods leave one section at index 0 that holds the
				// page header and footer but no content for the chosen part. That section is
				// dropped here. Its headers and footers are cloned first and moved onto the next
				// section, so the remaining pages keep the same header and footer. A part that added
				// no section (not in the switch, or excluded by the filter) keeps section 0 alone.
				if (part != RaportPart.Bledy_Inne && pdfDocument.Sections.Count > 1)
				{
					var tmpHeaders = ((Section)pdfDocument.Sections.First).Headers.Clone();
					var tmpFooters = ((Section)pdfDocument.Sections.First).Footers.Clone();
					pdfDocument.Sections.RemoveObjectAt(0);
					((Section)pdfDocument.Sections.First).Headers = tmpHeaders;
					((Section)pdfDocument.Sections.First).Footers = tmpFooters;
				}
			}

			// Rendering happens after the map is disposed. The snapshots were already saved to
			// files, and CreateDocument reads those files.
			return this.CreateDocument(pdfDocument);
		}

		/// <summary>
		/// Groups the errors by IdIIP, so each object gets one table listing all its details texts.
		/// No map is drawn, because mapPath stays "". An empty paragraph after each table separates
		/// it from the next. Unlike the other builders, this method reports no partial progress.
		/// </summary>
		private Section GenerateOrderedRaportSection<T>(Document pdfDocument, List<T> errorList,
					string header0,
					string header1) where T : IRaportTextInterface
		{
			if (!this.filter.DoGenerate(header0))
			{
				return null;
			}
			Section pdfSection = this.GenerateSectionHeader(header0, header1, pdfDocument);
			if (errorList.Count > 0)
			{
				Dictionary<string, ErrorData> errorDict = new Dictionary<string, ErrorData>();
				foreach (T b in errorList)
				{
					string idIIP = b.IdIIP;

					if (errorDict.ContainsKey(idIIP))
					{
						errorDict[idIIP].errorNames.Add(b.SzczegolyBledu);
					}
					else
					{
						errorDict.Add(idIIP, new ErrorData());
						errorDict[idIIP].errorNames.Add(b.SzczegolyBledu);
						errorDict[idIIP].mapPath = "";
						errorDict[idIIP].objName = b.IdRaport;
					}
				}
				foreach (KeyValuePair<string, ErrorData> keyValue in errorDict)
				{
					Table gnoTable = this.GenerateTableByObject(keyValue.Value.objName, keyValue.Value);
					gnoTable.Rows[0].KeepWith = 1;
					pdfSection.Add(gnoTable);
					Paragraph p = pdfSection.AddParagraph();
				}
			}
			else
			{
				var p = pdfSection.AddParagraph();
				p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
			}

			return pdfSection;
		}

		/// <summary>
		/// Works like GenerateOrderedRaportSection, but each line carries the error number, notes
		/// and faulty values, and the first error of an object can get a snapshot. The map field
		/// must already be set. Both callers create it before they get here.
		/// </summary>
		private Section GenerateOrderedRaportMapSection<T, K>(Document pdfDocument, List<T> errorList,
					string header0,
					string header1) where T : IRaportMapInterface
					where K : EGB_ReferencyjnyObiektPrzestrzenny
		{
			if (!filter.DoGenerate(header0))
			{
				return null;
			}

			Section pdfSection = GenerateSectionHeader(header0, header1, pdfDocument);

			if (errorList.Count > 0)
			{
				Dictionary<string, ErrorData> errorDict = new Dictionary<string, ErrorData>();
				int gnoCount = 0;

				foreach (T b in errorList)
				{
					string idIIP = b.IdIIP;

					if (errorDict.ContainsKey(idIIP))
					{
						errorDict[idIIP].errorNames.Add("[Nr błędu "+b.NrBledu.ToString()+"] "+b.SzczegolyBledu + "\n(" + b.Uwagi + " [błędne wartości " + b.BledneAtrybuty + ": "
							+ (string.IsNullOrWhiteSpace(b.BledneWartosci)?"BRAK":b.BledneWartosci) + "])\n");
					}
					else
					{
						errorDict.Add(idIIP, new ErrorData());
						errorDict[idIIP].errorNames.Add("[Nr błędu " + b.NrBledu.ToString() + "] " + b.SzczegolyBledu + "\n(" + b.Uwagi + " [błędne wartości " + b.BledneAtrybuty + ": " + (string.IsNullOrWhiteSpace(b.BledneWartosci) ? "BRAK" : b.BledneWartosci) + "])\n");

						// A snapshot is drawn only when maps are enabled for the type, the
						// geometry is not empty, and gnoCount is at most 10. Because the counter
						// is raised after the check, up to 11 objects per section get an image.
						if (filter.DoGenerateMap(header0) && gnoCount <= 10 && b.Geom != null && b.Geom.Count > 0)
						{
							gnoCount++;
							string mapPath = RenderWrapper.GenerateRandomTempFileName();
							this.tempFileList.Add(mapPath);
							// ZoomToBox centres the view on the envelope of the object's geometry.
							// The size and MapScale set afterwards then fix the image size at 300
							// × 300 and the scale at 500.
							map.ZoomToBox(SharpMap.Converters.WellKnownText.GeometryFromWKT.Parse(b.Geom.ToWKT()).EnvelopeInternal);
							map.Size = new Size(300, 300);
							map.MapScale = 500;
							// The highlight layers for this object are added only for this one
							// render and removed after it, so the next snapshot does not show
							// earlier objects highlighted.
							Layers gnoLayers = SytaVio2SharpMap.GenerateMarkedLayers((FeatureMember)b.GenericBlednyObiekt,"Wyroznione",1);
							map.Layers.Add(gnoLayers.vectorLayer);
							map.Layers.Add(gnoLayers.labelLayer);
							// The bitmap is disposed once it is saved. Its path was already added
							// to tempFileList, so CreateDocument will delete the file.
							using (var image = map.GetMap())
							{
								image.Save(mapPath);
							}
							errorDict[idIIP].mapPath = mapPath;
							map.Layers.Remove(gnoLayers.vectorLayer);
							map.Layers.Remove(gnoLayers.labelLayer);
						}
						else
						{
							errorDict[idIIP].mapPath = "";
						}
						errorDict[idIIP].objName = b.IdRaport;
					}
				}

				int i = 0;
				foreach (KeyValuePair<string, ErrorData> keyValue in errorDict)
				{
					Table gnoTable = this.GenerateTableByObject(keyValue.Value.objName, keyValue.Value);
					gnoTable.Rows[0].KeepWith = 1;
					pdfSection.Add(gnoTable);
					Paragraph p = pdfSection.AddParagraph();
					i++;
					// Progress counts objects while dividing by the number of errors. It can stay
					// below the total when objects have several errors.
					this.UpdatePartialProgress(new RaportProgressArgs(i, errorList.Count, header0));
				}
			}
			else
			{
				var p = pdfSection.AddParagraph();
				p.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
			}

			return pdfSection;
		}

		/// <summary>
		/// Generuje raport zgodnosci GSD z ZSINem wedlug obiektow (nadaje się do używania przy optymalizacji)
		/// </summary>
		public MemoryStream CreateErrorsReportByObjects()
		{
			// This variant calls the map-aware section for spatial types, so it builds the shared
			// map first and disposes it once the sections are made.
			this.done = 0;
			// Created before any section, because the map sections for buildings, parcels,
			// contours and points draw on it. It is disposed after the last section and before
			// rendering.
			this.map = MapRenderer.SytaVio2SharpMap.GenerateEGBLayers(gmlManager.GetFeatures()).GenerateMapObject();

            // inicjalizacja pdf
            Document pdfDocument = new Document();
			pdfDocument = this.DocumentParameters(pdfDocument, 9, 14);
			this.FillLists();
			pdfDocument = this.InitializeErrorsRaport(pdfDocument);
			Section pdfSection = this.GenerateFirstPage(pdfDocument);

			this.GenerateOrderedRaportSection(pdfDocument, this.dokumentError,
				"BT_Dokument",
				"Kontrola poprawności dokumentów");
			this.UpdateProgress("Generacja BT_Dokument Ukończona");
			this.dokumentError.Clear();

			// EGB_Adres
			this.GenerateOrderedRaportSection(pdfDocument, this.adresError,
				"EGB_Adres",
				"Kontrola poprawności adresów");
			this.UpdateProgress("Generacja EGB_Adres Ukończona");
			this.adresError.Clear();

			// EGB_ArkuszEwidencyjny
			this.GenerateOrderedRaportSection(pdfDocument, this.arkuszError,
				"EGB_ArkuszEwidencyjny",
				"Kontrola poprawności arkuszy ewidencyjnych");
			this.UpdateProgress("Generacja EGB_ArkuszEwidencyjny Ukończona");
			this.arkuszError.Clear();

			this.GenerateOrderedRaportSection(pdfDocument, this.blokbudError,
				"EGB_BlokBudynku",
				"Kontrola poprawności bloków budynku");
			this.UpdateProgress("Generacja EGB_BlokBudynku Ukończona");
			this.blokbudError.Clear();

			this.GenerateOrderedRaportMapSection<ER_Budynek, EGB_Budynek>(pdfDocument, this.budError,
				"EGB_Budynek",
				"Kontrola poprawności budynków");
			this.UpdateProgress("Generacja EGB_Budynek Ukończona");
			this.budError.Clear();

			this.GenerateOrderedRaportMapSection<ER_DzialkaEwidencyjna, EGB_DzialkaEwidencyjna>(pdfDocument, this.dzialkaError,
				"EGB_DzialkaEwidencyjna",
				"Kontrola poprawności działek ewidencyjnych");
			this.UpdateProgress("Generacja EGB_DzialkaEwidencyjna Ukończona");
			this.dzialkaError.Clear();


			// EGB_Dzierzawa
			this.GenerateOrderedRaportSection(pdfDocument, this.dzierzawaError,
				"EGB_Dzierzawa",
				"Kontrola poprawności dzierżaw");
			this.UpdateProgress("Generacja EGB_Dzierzawa Ukończona");
			this.dzierzawaError.Clear();


			// EGB_Instytucja
			this.GenerateOrderedRaportSection(pdfDocument, this.instytucjaError,
				"EGB_Instytucja",
				"Kontrola poprawności instytucji");
			this.UpdateProgress("Generacja EGB_Instytucja Ukończona");
			this.instytucjaError.Clear();


			// EGB_JednostkaEwidencyjna
			this.GenerateOrderedRaportSection(pdfDocument, this.jedewidError,
				"EGB_JednostkaEwidencyjna",
				"Kontrola poprawności jednostek ewidencyjnych");
			this.UpdateProgress("Generacja EGB_JednostkaEwidencyjna Ukończona");
			this.jedewidError.Clear();


			// EGB_JednostkaRejestrowaBudynkow
			this.GenerateOrderedRaportSection(pdfDocument, this.jedRejBudError,
				"EGB_JednostkaRejestrowaBudynkow",
				"Kontrola poprawności jednostek rejestrowych");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaBudynkow Ukończona");
			this.jedRejBudError.Clear();


			// EGB_JednostkaRejestrowaGruntow
			this.GenerateOrderedRaportSection(pdfDocument, this.jedRejGruError,
				"EGB_JednostkaRejestrowaGruntow",
				"Kontrola poprawności jednostek rejestrowych");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaGruntow Ukończona");
			this.jedRejGruError.Clear();


			// ER_JednostkaRejestrowaLokali
			this.GenerateOrderedRaportSection(pdfDocument, this.jedRejLokError,
				"EGB_JednostkaRejestrowaLokali",
				"Kontrola poprawności jednostek rejestrowych");
			this.UpdateProgress("Generacja EGB_JednostkaRejestrowaLokali Ukończona");
			this.jedRejLokError.Clear();

			// EGB_Klasouzytek
			this.GenerateOrderedRaportSection(pdfDocument, this.klasouzytekError,
				"EGB_Klasouzytek",
				"Kontrola poprawności klasoużytków");
			this.UpdateProgress("Generacja EGB_Klasouzytek Ukończona");
			this.klasouzytekError.Clear();


			// EGB_KonturKlasyfikacyjny
			this.GenerateOrderedRaportMapSection<ER_KonturKlasyfikacyjny, EGB_KonturKlasyfikacyjny>(pdfDocument, this.kontKlasError,
				"EGB_KonturKlasyfikacyjny",
				"Kontrola poprawności konturów klasyfikacyjnych");
			this.UpdateProgress("Generacja EGB_KonturKlasyfikacyjny Ukończona");
			this.kontKlasError.Clear();


			// EGB_KonturUzytkuGruntowego
			this.GenerateOrderedRaportMapSection<ER_KonturUzytkuGruntowego, EGB_KonturUzytkuGruntowego>(pdfDocument, this.kontUzyError,
				"EGB_KonturUzytkuGruntowego",
				"Kontrola poprawności konturów użytków gruntowych");
			this.UpdateProgress("Generacja EGB_KonturUzytkuGruntowego Ukończona");
			this.kontUzyError.Clear();


			// EGB_LokalSamodzielny
			this.GenerateOrderedRaportSection(pdfDocument, this.lokalError,
				"EGB_LokalSamodzielny",
				"Kontrola poprawności lokali");
			this.UpdateProgress("Generacja EGB_LokalSamodzielny Ukończona");
			this.lokalError.Clear();


			// EGB_Malzenstwo
			this.GenerateOrderedRaportSection(pdfDocument, this.malzenstwoError,
				"EGB_Malzenstwo",
				"Kontrola poprawności małżeństw");
			this.UpdateProgress("Generacja EGB_Malzenstwo Ukończona");
			this.malzenstwoError.Clear();


			// EGB_ObiektTrwaleZwiazanyZBudynkiem
			this.GenerateOrderedRaportSection(pdfDocument, this.obiektTrwalyError,
				"EGB_ObiektTrwaleZwiazanyZBudynkiem",
				"Kontrola poprawności obektów związanych z budynkiem");
			this.UpdateProgress("Generacja EGB_ObiektTrwaleZwiazanyZBudynkiem Ukończona");
			this.obiektTrwalyError.Clear();


			// EGB_ObrebEwidencyjny
			this.GenerateOrderedRaportSection(pdfDocument, this.obrebError,
				"EGB_ObrebEwidencyjny",
				"Kontrola poprawności obrębów ewidencyjnych");
			this.UpdateProgress("Generacja EGB_ObrebEwidencyjny Ukończona");
			this.obrebError.Clear();


			// EGB_OperatTechniczny
			this.GenerateOrderedRaportSection(pdfDocument, this.operatError,
				"EGB_OperatTechniczny",
				"Kontrola poprawności operatów technicznych");
			this.UpdateProgress("Generacja EGB_OperatTechniczny Ukończona");
			this.operatError.Clear();


			// EGB_OsobaFizyczna
			this.GenerateOrderedRaportSection(pdfDocument, this.osobaError,
				"EGB_OsobaFizyczna",
				"Kontrola poprawności osób fizycznych");
			this.UpdateProgress("Generacja EGB_OsobaFizyczna Ukończona");
			this.osobaError.Clear();


			// EGB_PodmiotGrupowy
			this.GenerateOrderedRaportSection(pdfDocument, this.podmGrupError,
				"EGB_PodmiotGrupowy",
				"Kontrola poprawności podmiotów grupowych");
			this.UpdateProgress("Generacja EGB_PodmiotGrupowy Ukończona");
			this.podmGrupError.Clear();


			// EGB_PomieszczeniePrzynalezneDoLokalu
			this.GenerateOrderedRaportSection(pdfDocument, this.pomieszczenieError,
				"EGB_PomieszczeniePrzynalezneDoLokalu",
				"Kontrola poprawności pomieszczeń przynależnych do lokalu");
			this.UpdateProgress("Generacja EGB_PomieszczeniePrzynalezneDoLokalu Ukończona");
			this.pomieszczenieError.Clear();


			// EGB_PunktGraniczny
			this.GenerateOrderedRaportMapSection<ER_PunktGraniczny, EGB_PunktGraniczny>(pdfDocument, this.granicznikError,
				"EGB_PunktGraniczny",
				"Kontrola poprawności punktów granicznych");
			this.UpdateProgress("Generacja EGB_PunktGraniczny Ukończona");
			this.granicznikError.Clear();


			// EGB_UdzialDzierzawy
			this.GenerateOrderedRaportSection(pdfDocument, this.udzialDzierError,
				"EGB_UdzialDzierzawy",
				"Kontrola poprawności udziałów dzierżawy");
			this.UpdateProgress("Generacja EGB_UdzialDzierzawy Ukończona");
			this.udzialDzierError.Clear();


			// EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST
			this.GenerateOrderedRaportSection(pdfDocument, this.udzialGospError,
				"EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST",
				"Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego");
			this.UpdateProgress("Generacja EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST Ukończona");
			this.udzialGospError.Clear();


			// EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
			this.GenerateOrderedRaportSection(pdfDocument, this.udzialWladError,
				"EGB_UdzialWeWladaniuNieruchomosciaSPLubJST",
				"Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego");
			this.UpdateProgress("Generacja EGB_UdzialWeWladaniuNieruchomosciaSPLubJST Ukończona");
			this.udzialWladError.Clear();


			// EGB_UdzialWlasnosci
			this.GenerateOrderedRaportSection(pdfDocument, this.udzialWlasError,
				"EGB_UdzialWlasnosci",
				"Kontrola poprawności udziałów własności");
			this.UpdateProgress("Generacja EGB_UdzialWlasnosci Ukończona");
			this.udzialWlasError.Clear();


			// EGB_ZarzadSpolkiWspolnotyGruntowej
			this.GenerateOrderedRaportSection(pdfDocument, this.zarzadError,
				"EGB_ZarzadSpolkiWspolnotyGruntowej",
				"Kontrola poprawności zarządu spółki wspólnoty gruntowej");
			this.UpdateProgress("Generacja EGB_ZarzadSpolkiWspolnotyGruntowej Ukończona");
			this.zarzadError.Clear();


			// EGB_Zmiana
			this.GenerateOrderedRaportSection(pdfDocument, this.zmianaError,
				"EGB_Zmiana",
				"Kontrola poprawności zamiany");
			this.UpdateProgress("Generacja EGB_Zmiana Ukończona");
			this.zmianaError.Clear();

			this.GenerateDetailedSectionXsd(pdfDocument, this.xsdError);
			this.UpdateProgress("Genaracja XSD Ukończona.");
			this.xsdError.Clear();

			if (this.otherErrors.Count > 0)
			{
				this.GenerateDetailedSectionOther(pdfDocument, this.otherErrors);
				this.UpdateProgress("Generacja pozostałych błędów ukończona.");
			}
			this.otherErrors.Clear();

			this.map.Dispose();
			return this.CreateDocument(pdfDocument);
		}

		/// <summary>
		/// Four columns of 2 + 7 + 5 + 3 = 17 cm. The heading row puts the object name across the
		/// first three columns and the error count in the fourth. In the second row, a map takes
		/// columns 0 and 1 and errors fill columns 2 and 3. Without a map, errors span all four
		/// columns.
		/// </summary>
		private Table GenerateTableByObject(string objName, ErrorData errorData)
		{
			Table table = new Table();
			table.Borders.Width = "0.5";
			table.AddColumn("2cm");
			table.AddColumn("7cm");
			table.AddColumn("5cm");
			table.AddColumn("3cm");
			Row row = table.AddRow();
			row.Shading.Color = Colors.LightGray;
			row.Format.Font.Bold = true;
			Cell c = row.Cells[0];
			c.MergeRight = 2;
			c.AddParagraph(objName);
			c = row.Cells[3];
			c.AddParagraph("Liczba błędów: "+errorData.errorNames.Count.ToString());
			row = table.AddRow();


			if (!string.IsNullOrEmpty(errorData.mapPath))
			{
				c = row.Cells[0];
				c.MergeRight = 1;
				var gnoImage = c.AddImage(errorData.mapPath);
				c.Shading.Color = Colors.White;
				gnoImage.LockAspectRatio = true;
				c.Format.Alignment = ParagraphAlignment.Center;
				c = row.Cells[2];
				c.MergeRight = 1;
			}
			else
			{
				c = row.Cells[0];
				c.MergeRight = 3;
			}

			// Each cell holds at most three numbered errors, and then a new full-width row
			// continues the list. For example, 7 errors are placed as 1–3, 4–6 and 7, numbered
			// across rows by bladCounter.
			int forCounter = 0, bladCounter = 1;

			foreach (string s in errorData.errorNames)
			{
				if (forCounter >= 3)
				{
					forCounter = 0;
					// The borders between these continuation rows are set to 0 so the errors read
					// as one block. The last cell gets a 0.5 bottom border to close the table.
					c.Borders.Bottom.Width = 0;
					c = table.AddRow().Cells[0];
					c.Borders.Bottom.Width = 0;
					c.Borders.Top.Width = 0;
					c.MergeRight = 3;
				}
				c.AddParagraph((bladCounter++).ToString()+".   " + s).Format.SpaceAfter = Unit.FromCentimeter(0.25);
				forCounter++;
			}
			c.Borders.Bottom.Width = 0.5;
			return table;
		}

		#endregion

		/// <summary>
		/// Adds 1 to done and passes done/max with the text to the UpdateProgress overload that
		/// takes RaportProgressArgs.
		/// </summary>
		private void UpdateProgress(string text = null)
		{
			this.done++;
			UpdateProgress(new RaportProgressArgs(this.done, max, text));
		}


		/// <summary>
		///	Tworzy naglowek generalny dokumentu
		/// </summary>
		/// <param name="obiekt">Nazwa obiektu</param>
		/// <param name="header">Pelna nazwa obiektu</param>
		/// <param name="pdfDocument">Dokument pdf</param>
		private Section GenerateSectionHeader(string obiekt, string header, Document pdfDocument)
		{
			// Each category gets its own MigraDoc section, so it starts on a new page. Sections
			// added here set no header or footer of their own, so MigraDoc reuses those of the
			// previous section. The bookmark text must match the name used in the contents
			// hyperlinks.
			Section pdfSection = pdfDocument.AddSection();
			Paragraph p1 = pdfSection.AddParagraph(obiekt, "TYTUL");
			p1.AddBookmark(obiekt);
			p1.Format.SpaceBefore = "1cm";
			p1.Format.OutlineLevel = OutlineLevel.Level1;
			Paragraph p2 = pdfSection.AddParagraph(header);
			p2.Format.SpaceAfter = "0.5cm";
			return pdfSection;
		}

		/// <summary>
		/// Collects the context objects drawn around an object for each parcel in dzialki. These
		/// are the contours that fall within each geometry's bound, the buildings tied to the
		/// parcel, neighbouring parcels found through its boundary points, the points themselves,
		/// and the addresses of the buildings and the parcel. Contains checks keep duplicates out
		/// of the list in most steps.
		/// </summary>
		private List<IGeom> FillMapObjectList(FeatureCollection dzialki, List<IGeom> objects)
		{
			foreach (EGB_DzialkaEwidencyjna d in dzialki.Values)
			{
				foreach (GM_Object b in d.Geom)
				{
					foreach (EGB_KonturKlasyfikacyjny kk in gmlManager.GetFeatures<EGB_KonturKlasyfikacyjny>(b.Bound,true).Values)
					{
						if (!objects.Contains(kk))
						{
							objects.Add(kk);
						}
					}
					foreach (EGB_KonturUzytkuGruntowego ug in gmlManager.GetFeatures<EGB_KonturUzytkuGruntowego>(b.Bound,true).Values)
					{
						if (!objects.Contains(ug))
						{
							objects.Add(ug);
						}
					}
				}
				foreach (EGB_Budynek bud in gmlManager.GetFeatures<EGB_Budynek>(d, true).Values)
				{
					if (!objects.Contains(bud))
					{
						objects.Add(bud);
					}
				}

				FeatureCollection downDzialki = new FeatureCollection();
				if (d.PunktGranicyDzialki.Count > 0)
				{
					foreach (EGB_PunktGraniczny pg in d.PunktGranicyDzialki)
					{
						// Parcels found from each boundary point of the current parcel are
						// gathered into one collection before being added to objects.
						downDzialki.AddRange(gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(pg, true), false);
					}
				}
				if (downDzialki.Count > 0)
				{
					foreach (EGB_DzialkaEwidencyjna dd in downDzialki.Values)
					{
						if (!objects.Contains(dd)&&dd!=null)
						{
							objects.Add(dd);
						}
					}
				}
				if (d.PunktGranicyDzialki.Count > 0)
				{
					foreach (EGB_PunktGraniczny p in d.PunktGranicyDzialki)
					{
						if (!objects.Contains(p)&&p!=null)
						{
							objects.Add(p);
						}
					}
				}
				// Building addresses go into tempList and are added only after the loop, because
				// adding to objects while enumerating it would throw InvalidOperationException.
				List<IGeom> tempList = new List<IGeom>();
				foreach (IGeom g in objects)
				{
					if (g is EGB_Budynek eb)
					{
						if (eb.AdresBudynku != null)
						{
							foreach (EGB_Adres ad in eb.AdresBudynku)
							{
								if (!objects.Contains(ad))
								{
									tempList.Add(ad);
								}
							}
						}
					}
				}
				if (d.AdresDzialki != null)
				{
					foreach (EGB_Adres a in d.AdresDzialki)
					{
						if (!objects.Contains(a))
						{
							objects.Add(a);
						}
					}
				}
				objects.AddRange(tempList);
			}
			return objects;
		}

		/// <summary>
		/// Draws one object with its context on a 1000 × 1000 image and saves it to a temporary
		/// file that is registered for deletion in CreateDocument. The object is also passed alone
		/// as a separate list to RenderObjects.
		/// </summary>
		private string GenMap<T> (
			T obj,
			FeatureCollection dzialki
			) where T:EGB_ReferencyjnyObiektPrzestrzenny, IGeom
		{
			string tempPath = RenderWrapper.GenerateRandomTempFileName();
			this.tempFileList.Add(tempPath);

			List<IGeom> objects = new List<IGeom>() { obj };

			List<T> list = new List<T>(1) { obj };



			objects = this.FillMapObjectList(dzialki, objects);

			List<string> wktList = new List<string>() { };

			// Value passed to RenderObjects. It stays 1 unless the type branches below change it.
			double indeksSkaczacy = 1;
			// The extent depends on the type: buildings use a bound of at least 20 m around each
			// geometry, boundary points use their bound extended by 30, and everything else uses
			// the extent of the parcels. The zoom value passed to the renderer also changes
			// per type.
			if (obj is EGB_Budynek)
			{
				foreach (var b in obj.Geom)
				{
					wktList.Add(RenderWrapper.GenerateWktBound(b, 20, 20));
				}
				indeksSkaczacy = 0.3;
			}
			else if (obj is EGB_PunktGraniczny)
			{
				foreach (var b in obj.Geom)
				{
					wktList.Add(RenderWrapper.ExtendBound(b.Bound, 30));
					indeksSkaczacy = 0.7;
				}
			}
			else
			{
				wktList = RenderWrapper.GenerateWktList(dzialki);
			}
			// Clears only the local parameter after the extent is built. The caller's collection
			// is not affected.
			dzialki = null;
			using (var img = RenderWrapper.RenderObjects(objects, wktList, list, 1000, 1000, true, true, indeksSkaczacy, true))
			{
				// The image is disposed right after RemoveTransparencyAndSave writes it to
				// tempPath.
				RenderWrapper.RemoveTransparencyAndSave((Bitmap)img, tempPath);
			}

			return tempPath;
		}

		/// <summary>
		/// Adds a white row merged across every column of the table, holding the map from GenMap at
		/// 13.5 cm wide with its aspect ratio locked. The text row for the same error is added by
		/// the caller afterwards.
		/// </summary>
		private Table AddRowWithMap<T>(Table table, T obj, FeatureCollection dzialki) where T : EGB_ReferencyjnyObiektPrzestrzenny, IGeom
		{
			string tempPath = this.GenMap(obj, dzialki);

			Row curRow = table.AddRow();
			curRow.Cells[0].MergeRight = table.Columns.Count - 1;
			curRow.Cells[0].Shading.Color = Colors.White;
			var fotoObiektu = curRow.Cells[0].AddImage(tempPath);
			fotoObiektu.Width = Unit.FromCentimeter(13.5);
			fotoObiektu.LockAspectRatio = true;

			return table;
		}

        /// <summary>
        /// Renders through the base class first, because the images are read during rendering. Only
        /// then are the temporary files handled.
        /// </summary>
        protected override MemoryStream CreateDocument(Document pdfDocument)
        {
            var ret = base.CreateDocument(pdfDocument);
            // Each temporary file is overwritten with zero bytes and then deleted. The list is
            // cleared afterwards so that a later render does not process these paths again.
            byte[] emptyArray = new byte[] {};
            foreach (var s in tempFileList) {
	            File.WriteAllBytes(s, emptyArray);
	            File.Delete(s);
            }
            tempFileList.Clear();            
            return ret;
        }
	}
	}
