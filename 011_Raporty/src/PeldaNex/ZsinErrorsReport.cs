/*
 * Builds PDF quality reports with MigraDoc from the validation errors held in a Manager, and
 * returns each report as a MemoryStream. Each public Create* method works in the same order. It
 * resets the progress counter, sorts the manager's errors into one list per object type with
 * FillLists, and sets up the page layout, header and footer with InitializeErrorsRaport. It then
 * appends a titled block for each object type it covers to a single section, clearing each list
 * once its block is written. The variants differ in how a block lays out its errors: one row per
 * error, groups keyed by message text, or one table per object with an optional map. Maps are
 * rendered to temporary files that CreateDocument deletes only after the PDF is rendered.
 */
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using Raporty;
using Raporty.BLEDY;
using System;
using System.Collections.Generic;
using System.IO;
using MapRenderer;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using Raporty.Raportowanie;

namespace PeldaNex
{
    /// <summary>
    /// Generuje raport na podstawie błędów zawartych w obiektach klasy Manager
    /// </summary>
    public class ZsinErrorsReport : ReportProperties
    {
        /// <summary>
        /// Lista tymczasowych plików, używana w celu czyszcenia dysku z plików tymczasowych po wygenerowaniu raportu
        /// </summary>
        private List<string> tempFileList;

        /// <summary>
        /// Obiekt klasy RaportFilter używany do tego czy dany fragment raportu ma zostać wygenerowany
        /// </summary>
        private RaportFilter filter;

        /// <summary>
        /// Counts progress steps taken by the string overload of UpdateProgress during the current
        /// run. Every Create* method sets it back to 0 first. Each finished block then adds one,
        /// and the value is reported as done out of max.
        /// </summary>
        private int done;

        /// <summary>
        /// Shared SharpMap map that holds base layers for every feature in the manager. The two
        /// by-object report methods build it at their start and dispose it at their end.
        /// GenerateOrderedRaportMapSection adds highlight layers to it for one object at a time and
        /// removes them again, so the layer list is the same before and after each object.
        /// </summary>
        private SharpMap.Map map;

        /// <summary>
        /// Fixed total used for progress reports. UpdateProgress is called after every block
        /// whether or not the filter let that block be written, so the steps reported do not depend
        /// on the filter.
        /// </summary>
        private static int max = 32;

        /// <summary>
        /// Listy obiektów zew. klas ER_*, aby uniknąć generacji raportu z danego obiektu, należy nie wpisywać jej w menadżerze raportu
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
        /// Unlike the typed ER_ lists above, these two hold plain Blad objects. The XSD block and
        /// the other-errors block read their BledneAtrybuty and SzczegolyBledu fields directly,
        /// without a wrapper.
        /// </summary>
        List<Blad> xsdError = new List<Blad>();
        List<Blad> otherErrors = new List<Blad>();
        private ZsinFilter zsinFilter = new ZsinFilter();

        /// <summary>
        /// The gmlManager field is declared in the ReportProperties base class. It is the source of
        /// the errors, the features used for maps and the GML file name printed in the page header.
        /// </summary>
        public ZsinErrorsReport(Manager GMLManager, RaportFilter filter = null)
        {
            this.gmlManager = GMLManager;
            // A null filter is replaced by a new RaportFilter(true, true). After construction the
            // filter field is therefore never null, and every DoGenerate, DoGenerateType,
            // DoGenerateObject and DoGenerateMap call in this class can run without a null check.
            if (filter == null)
            {
                this.filter = new RaportFilter(true, true);
            }
            else
            {
                this.filter = filter;
            }
            // Holds the paths of temporary map images made during a run, so CreateDocument can
            // delete them once the PDF is rendered. InitializeErrorsRaport replaces it at the
            // start of each report.
            tempFileList = new List<string>();
        }

        /// <summary>
        /// Generuje listy poszczególnych obiektów, do których przenosi błędy z większej listy obiektu Manager
        /// </summary>
        private void FillLists()
        {
            // A report made before on this instance may have left lists filled (a split-to-parts
            // report clears only its own part), so every list starts empty here.
            foreach (System.Collections.IList list in new System.Collections.IList[] { dokumentError, adresError, arkuszError, blokbudError,
                budError, dzialkaError, dzierzawaError, instytucjaError, jedewidError, jedRejBudError, jedRejGruError, jedRejLokError,
                klasouzytekError, kontKlasError, kontUzyError, lokalError, malzenstwoError, obiektTrwalyError, obrebError, operatError,
                osobaError, podmGrupError, pomieszczenieError, granicznikError, udzialDzierError, udzialGospError, udzialWladError,
                udzialWlasError, zarzadError, zmianaError, xsdError, otherErrors })
                list.Clear();
            // Reads the whole error list of the manager once per report. Each error is either
            // wrapped into exactly one typed list or skipped.
            foreach (Blad b in gmlManager.Bledy)
            {
                // Only error numbers strictly between 1000 and 2000 are considered. For example,
                // 1001 and 1999 pass, while 1000, 2000 and 2500 are skipped before any type test
                // is made.
                if (b.NrBledu < 2000 && b.NrBledu > 1000)
                {
                    // The type tests form an else-if chain, so the first matching is-test decides
                    // the list. An error whose faulty object matches none of the listed EGB types
                    // goes into no list at all and appears in no block.
                    if (b.BlednyObiekt is EGB_Adres)
                    {
                        // Two filter stages must both agree. The object's type name must be
                        // enabled by DoGenerate, and the error's weight, passed as its ToString()
                        // text, must be enabled by DoGenerateType. For example, an error on an
                        // enabled EGB_Adres whose weight type is disabled is dropped here.
                        if (filter.DoGenerate("EGB_Adres"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                adresError.Add(new ER_Adres(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_BlokBudynku)
                    {
                        if (filter.DoGenerate("EGB_BlokBudynku"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                blokbudError.Add(new ER_BlokBudynku(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_Budynek)
                    {
                        if (filter.DoGenerate("EGB_Budynek"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                budError.Add(new ER_Budynek(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_DzialkaEwidencyjna)
                    {
                        if (filter.DoGenerate("EGB_DzialkaEwidencyjna"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                dzialkaError.Add(new ER_DzialkaEwidencyjna(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_Instytucja)
                    {
                        if (filter.DoGenerate("EGB_Instytucja"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                instytucjaError.Add(new ER_Instytucja(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_JednostkaEwidencyjna)
                    {
                        if (filter.DoGenerate("EGB_JednostkaEwidencyjna"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                jedewidError.Add(new ER_JednostkaEwidencyjna(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_JednostkaRejestrowaBudynkow)
                    {
                        if (filter.DoGenerate("EGB_JednostkaRejestrowaBudynkow"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                jedRejBudError.Add(new ER_JednostkaRejestrowaBudynkow(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_JednostkaRejestrowaGruntow)
                    {
                        if (filter.DoGenerate("EGB_JednostkaRejestrowaGruntow"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                jedRejGruError.Add(new ER_JednostkaRejestrowaGruntow(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_JednostkaRejestrowaLokali)
                    {
                        if (filter.DoGenerate("EGB_JednostkaRejestrowaLokali"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                jedRejLokError.Add(new ER_JednostkaRejestrowaLokali(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_Klasouzytek)
                    {
                        if (filter.DoGenerate("EGB_Klasouzytek"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                klasouzytekError.Add(new ER_Klasouzytek(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_KonturKlasyfikacyjny)
                    {
                        if (filter.DoGenerate("EGB_KonturKlasyfikacyjny"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                kontKlasError.Add(new ER_KonturKlasyfikacyjny(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_KonturUzytkuGruntowego)
                    {
                        if (filter.DoGenerate("EGB_KonturUzytkuGruntowego"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                kontUzyError.Add(new ER_KonturUzytkuGruntowego(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_LokalSamodzielny)
                    {
                        if (filter.DoGenerate("EGB_LokalSamodzielny"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                lokalError.Add(new ER_LokalSamodzielny(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_ObrebEwidencyjny)
                    {
                        if (filter.DoGenerate("EGB_ObrebEwidencyjny"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                obrebError.Add(new ER_ObrebEwidencyjny(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_OsobaFizyczna)
                    {
                        if (filter.DoGenerate("EGB_OsobaFizyczna"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                osobaError.Add(new ER_OsobaFizyczna(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_PodmiotGrupowy)
                    {
                        if (filter.DoGenerate("EGB_PodmiotGrupowy"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                podmGrupError.Add(new ER_PodmiotGrupowy(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_PomieszczeniePrzynalezneDoLokalu)
                    {
                        if (filter.DoGenerate("EGB_PomieszczeniePrzynalezneDoLokalu"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                pomieszczenieError.Add(new ER_PomieszczeniePrzynalezneDoLokalu(b));
                            }
                        }
                    }
                    else if (b.BlednyObiekt is EGB_PunktGraniczny)
                    {
                        if (filter.DoGenerate("EGB_PunktGraniczny"))
                        {
                            if (filter.DoGenerateType(b.WagaBledu.ToString()))
                            {
                                granicznikError.Add(new ER_PunktGraniczny(b));
                            }
                        }
                    }
                }
            }
            // Sorting straight after filling means every report variant reads the lists in
            // ErrorComparer order. This includes the dictionary grouping of the simplified and
            // by-object layouts, which sees its errors in that sorted sequence.
            SortLists();
        }

        /// <summary>
        /// Sortuje obiekty w każdej liście
        /// </summary>
        private void SortLists()
        {
            // One comparer instance is reused for every list. A list is sorted only when its type
            // name passes filter.DoGenerate. The names passed here must match the ones used when
            // filling and writing blocks, or the list keeps its insertion order.
            ErrorComparer errorComparer = new ErrorComparer();
            if (filter.DoGenerate("BT_Dokument")) dokumentError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_Adres")) adresError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_ArkuszEwidencyjny")) arkuszError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_BlokBudynku")) blokbudError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_Budynek")) budError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_DzialkaEwidencyjna")) dzialkaError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_Dzierzawa")) dzierzawaError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_Instytucja")) instytucjaError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_JednostkaEwidencyjna")) jedewidError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_JednostkaRejestrowaBudynkow")) jedRejBudError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_JednostkaRejestrowaGruntow")) jedRejGruError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_JednostkaRejestrowaLokali")) jedRejLokError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_Klasouzytek")) klasouzytekError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_KonturKlasyfikacyjny")) kontKlasError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_KonturUzytkuGruntowego")) kontUzyError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_LokalSamodzielny")) lokalError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_Malzenstwo")) malzenstwoError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_ObiektTrwaleZwiazanyZBudynkiem")) obiektTrwalyError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_ObrebEwidencyjny")) obrebError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_OperatTechniczny")) operatError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_OsobaFizyczna")) osobaError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_PodmiotGrupowy")) podmGrupError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_PomieszczeniePrzynalezneDoLokalu")) pomieszczenieError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_PunktGraniczny")) granicznikError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_UdzialDzierzawy")) udzialDzierError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST")) udzialGospError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_UdzialWeWladaniuNieruchomosciaSPLubJST")) udzialWladError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_UdzialWlasnosci")) udzialWlasError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_ZarzadSpolkiWspolnotyGruntowej")) zarzadError.Sort(errorComparer);
            if (filter.DoGenerate("EGB_Zmiana")) zmianaError.Sort(errorComparer);
        }

        /// <summary>
        /// Zwraca liczbę błędów obiektów, dla których generowana jest mapa
        /// </summary>
        /// <returns></returns>
        public int GetMapObjectCount()
        {
            // Sums the five lists of the types whose detailed blocks can carry map rows:
            // buildings, parcels, both contour kinds and boundary points. Every Create* method
            // clears each list after writing it, so the result is 0 before any report and after a
            // full report. After a split-to-parts run it still counts every list except the part
            // just written. For example, 3 building errors and 2 point errors give 5.
            return budError.Count +
             dzialkaError.Count +
             kontKlasError.Count +
             kontUzyError.Count +
             granicznikError.Count;
        }

        public int GetMaplessObjectCount()
        {
            // Sums the other 25 typed lists, those whose blocks never draw maps. The XSD and
            // other-errors lists are not counted. The same clearing rules as GetMapObjectCount
            // apply, so this is 0 once a full report has run.
            return adresError.Count +
        arkuszError.Count +
        blokbudError.Count +
        dokumentError.Count +
        dzierzawaError.Count +
        instytucjaError.Count +
        jedewidError.Count +
        jedRejBudError.Count +
        jedRejGruError.Count +
        jedRejLokError.Count +
        klasouzytekError.Count +
        lokalError.Count +
        malzenstwoError.Count +
        obiektTrwalyError.Count +
        obrebError.Count +
        operatError.Count +
        osobaError.Count +
        podmGrupError.Count +
        pomieszczenieError.Count +
        udzialDzierError.Count +
        udzialGospError.Count +
        udzialWladError.Count +
        udzialWlasError.Count +
        zarzadError.Count +
        zmianaError.Count;
        }

        /// <summary>
        /// Dodaje paragraf z podanym Typem do wygenerowania i sekcji dokumentu PDF.
        /// </summary>
        /// <param name="pdfSection">Sekcja dokumentu PDF</param>
        /// <param name="objectType">Typ obiektu</param>
        /// <returns>Obiekt paragraf</returns>
        Paragraph TableOfContentsAddParagraph(Section pdfSection, string objectType)
        {
            // Uses the same DoGenerateObject test as the detailed blocks, so a type the filter
            // hides gets no contents line. In that case nothing is added and null is returned.
            // Callers ignore the return value either way.
            if (!filter.DoGenerateObject(objectType)) return null;
            Paragraph paragraph1 = pdfSection.AddParagraph();
            paragraph1.Style = "TOC";
            // The hyperlink targets a bookmark named exactly objectType. GenerateSectionHeader
            // places a bookmark with the block's title on that title paragraph. The string passed
            // here must therefore match the title passed there character for character, or the
            // link and its page number have no target.
            var hyperlink = paragraph1.AddHyperlink(objectType);
            // The tab separates the type name from the page reference field. MigraDoc fills that
            // field with the number of the page holding the bookmark when the document is
            // rendered, so the number is correct only after rendering.
            hyperlink.AddText(objectType + "\t");
            hyperlink.AddPageRefField(objectType);
            return paragraph1;
        }

        /// <summary>
        /// Generuje pierwszą stronę ze spisem treści
        /// </summary>
        /// <param name="pdfDocument">Obiekt dokumentu PDF</param>
        /// <returns>Sekcja pierwszej strony</returns>
        private Section GenerateFirstPage(Document pdfDocument)
        {
            // Writes into the last section, which InitializeErrorsRaport has just created. The
            // title and contents therefore sit at the top of the same section that all later
            // blocks are appended to. Called before InitializeErrorsRaport, LastSection would have
            // no section to return.
            Section section = pdfDocument.LastSection;
            Paragraph paragraph = section.AddParagraph("RAPORT ZGODNOŚCI DANYCH EGIB Z MODELEM JAKOŚCI DANYCH ZSIN 2", "TYTUL");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.SpaceBefore = "2cm";
            paragraph = section.AddParagraph("Spis treści", "TYTUL");
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            // Outline level 1 puts this heading into the PDF outline on the same level as the
            // block titles written by GenerateSectionHeader.
            paragraph.Format.OutlineLevel = OutlineLevel.Level1;
            // The entries are listed by hand in alphabetical order of type name. A block added to
            // a Create* method gets a contents line only if its name is also added here, spelled
            // exactly like its block title.
            TableOfContentsAddParagraph(section, "EGB_Adres");
            TableOfContentsAddParagraph(section, "EGB_ArkuszEwidencyjny");
            TableOfContentsAddParagraph(section, "EGB_BlokBudynku");
            TableOfContentsAddParagraph(section, "EGB_Budynek");
            TableOfContentsAddParagraph(section, "EGB_DzialkaEwidencyjna");
            TableOfContentsAddParagraph(section, "EGB_Dzierzawa");
            TableOfContentsAddParagraph(section, "EGB_Instytucja");
            TableOfContentsAddParagraph(section, "EGB_JednostkaEwidencyjna");
            TableOfContentsAddParagraph(section, "EGB_JednostkaRejestrowaBudynkow");
            TableOfContentsAddParagraph(section, "EGB_JednostkaRejestrowaGruntow");
            TableOfContentsAddParagraph(section, "EGB_JednostkaRejestrowaLokali");
            TableOfContentsAddParagraph(section, "EGB_Klasouzytek");
            TableOfContentsAddParagraph(section, "EGB_KonturKlasyfikacyjny");
            TableOfContentsAddParagraph(section, "EGB_KonturUzytkuGruntowego");
            TableOfContentsAddParagraph(section, "EGB_LokalSamodzielny");
            TableOfContentsAddParagraph(section, "EGB_Malzenstwo");
            TableOfContentsAddParagraph(section, "EGB_ObiektTrwaleZwiazanyZBudynkiem");
            TableOfContentsAddParagraph(section, "EGB_ObrebEwidencyjny");
            TableOfContentsAddParagraph(section, "EGB_OperatTechniczny");
            TableOfContentsAddParagraph(section, "EGB_OsobaFizyczna");
            TableOfContentsAddParagraph(section, "EGB_PodmiotGrupowy");
            TableOfContentsAddParagraph(section, "EGB_PomieszczeniePrzynalezneDoLokalu");
            TableOfContentsAddParagraph(section, "EGB_PunktGraniczny");
            TableOfContentsAddParagraph(section, "EGB_UdzialDzierzawy");
            TableOfContentsAddParagraph(section, "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST");
            TableOfContentsAddParagraph(section, "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST");
            TableOfContentsAddParagraph(section, "EGB_UdzialWlasnosci");
            TableOfContentsAddParagraph(section, "EGB_ZarzadSpolkiWspolnotyGruntowej");
            TableOfContentsAddParagraph(section, "EGB_Zmiana");
            TableOfContentsAddParagraph(section, "Schemat XSD");
            // This reads the current otherErrors list, the same Count test the Create* methods use
            // before writing that block. FillLists must therefore have run before this method,
            // which each Create* method ensures by calling it first.
            if (otherErrors.Count > 0)
                TableOfContentsAddParagraph(section, "Inne Błędy");
            return section;
        }

        /// <summary>
        /// Inicjalizuje pusty obiekt Dokument PDF
        /// </summary>
        /// <param name="pdfDocument">Obiekt dokumentu PDF</param>
        /// <returns>Zainicjalizowany obiekt dokumentu PDF</returns>
        private Document InitializeErrorsRaport(Document pdfDocument)
        {
            // Starts an empty temp-file list for the document being built. Map images are rendered
            // only after this call, inside the block methods, so every path they register survives
            // until CreateDocument deletes the files.
            tempFileList = new List<string>();
            // This is the only section the report creates. GenerateFirstPage and
            // GenerateSectionHeader both write to pdfDocument.LastSection, so every block inherits
            // these margins, this background, this header and this footer.
            Section newSection = pdfDocument.AddSection();
            Margin margin;
            // Margin is a struct filled field by field. On an A4 page 21cm wide, a 2cm left and
            // 1cm right margin leave 18cm of text width. The 15cm and 3cm header columns fill that
            // width exactly.
            margin.topMargin = "3cm";
            margin.leftMargin = "2cm";
            margin.rightMargin = "1cm";
            margin.botMargin = "1.5cm";
            newSection = SetSectionMargins(newSection, PageFormat.A4, margin);
            newSection = AddBackgroundImage(newSection, "tlo.bmp");
            HeaderFooter header = newSection.Headers.Primary;
            // The header is a borderless two-column table. The 15cm left cell holds the generator
            // text, and the 3cm right cell holds the logo with the program label centred beneath
            // it.
            Table table = new Table();
            table.Borders.Width = 0;
            table.Rows.LeftIndent = "0.00cm";
            table.AddColumn("15cm");
            table.AddColumn("3cm");
            var row = table.AddRow();
            var cell = row.Cells[0];
            cell.Format.Alignment = ParagraphAlignment.Left;
            Paragraph paragraph = cell.AddParagraph();
            paragraph.Format.Font.Italic = true;
            paragraph.Format.Font.Size = 8;
            // The header names the validated GML file by file name only, because Path.GetFileName
            // drops the directory part of gmlManager.FileName.
            paragraph.AddText("Wygenerowano automatycznie za pomoca oprogramowania GML Walidator\nModel Jakości: Weryfikacja ZSIN2\nPlik GML:" + Path.GetFileName(gmlManager.FileName));
            cell = row.Cells[1];
            cell.Format.Alignment = ParagraphAlignment.Center;
            // MigraDoc adds images by file path, so the logo resource is first saved as a BMP
            // under a random temporary name. That file has to exist when the document is rendered,
            // which happens later in CreateDocument.
            string testPath = MapRenderer.RenderWrapper.GenerateRandomTempFileName();
            Resources.Properties.ResourceRaporty.logo.Save(testPath, System.Drawing.Imaging.ImageFormat.Bmp);
            Image image = cell.AddImage(testPath);
            image.LockAspectRatio = true;
            image.Width = "3cm";
            paragraph = cell.AddParagraph("GML Walidator 2.3.11");
            paragraph.Format.Font.Size = 8;
            header.Add(table);
            // The footer gets its own background image and a right-aligned 8pt page counter.
            HeaderFooter footer = newSection.Footers.Primary;
            AddBackgroundImage(footer, "tło.bmp");
            paragraph = new Paragraph();
            paragraph.AddText("Strona: ");
            // AddPageField and AddNumPagesField are filled at render time, giving a line such as
            // "Strona: 3 z 12" on every page of the section.
            paragraph.AddPageField();
            paragraph.AddText(" z ");
            paragraph.AddNumPagesField();
            paragraph.Format.Alignment = ParagraphAlignment.Right;
            paragraph.Format.Font.Size = 8;
            footer.Add(paragraph);

            return pdfDocument;
        }

        /// <summary>
        /// Uzupełnia wiersz tabeli grafiką obiektu przekazanego parametrem
        /// </summary>
        /// <typeparam name="T">Klasa 'syna' klasy EGB_ReferencyjnyObiektPrzestrzenny</typeparam>
        /// <param name="table">Obiekt tabeli</param>
        /// <param name="obj">Obiekt, którego ma dotyczyć mapa</param>
        /// <param name="dzialki">List działek, które mogą być potencjalnie użyte na mapie ponżej przekazanego obiektu</param>
        /// <returns>Obiekt tabeli z nowym wierszem zawierającym grafike.</returns>
        private Table AddRowWithMap<T>(Table table, T obj, FeatureCollection dzialki) where T : EGB_ReferencyjnyObiektPrzestrzenny
        {
            // GenMap renders the object with its surroundings to a temporary bitmap and registers
            // the path for deletion. The map row is added before the caller writes its text row,
            // so each map appears directly above the details of the same error.
            string path = GenMap<T>(obj, dzialki);
            var row = table.AddRow();
            // MergeRight counts the extra cells to the right, so Columns.Count - 1 spans the whole
            // row. That is 2 for the three-column tables and 3 for the four-column boundary-point
            // table.
            row.Cells[0].MergeRight = table.Columns.Count - 1;
            row.Cells[0].Shading.Color = Colors.White;
            // A width of 13.5cm with a locked aspect ratio keeps the square render square. It also
            // fits inside the narrowest table this is used with, the 14cm three-column layout from
            // ReportTableHeadGen.
            var image = row.Cells[0].AddImage(path);
            image.Width = "13.5cm";
            image.LockAspectRatio = true;
            return table;
        }

        /// <summary>
        /// Generuje sekcje dla detalicznego raportu SZABLON.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pdfDocument"></param>
        /// <param name="errorList"></param>
        /// <param name="sectionHead0"></param>
        /// <param name="sectionHead1"></param>
        /// <param name="tableHead"></param>
        /// <returns></returns>
        private Section GenerateDetailedSection<T>(Document pdfDocument, List<T> errorList, string sectionHead0, string sectionHead1, string tableHead) where T: IRaportTextInterface
        {
            // Uses filter.DoGenerateObject, the same test as the contents page. When it fails,
            // nothing is written and null is returned, and the callers ignore that value.
            if (!filter.DoGenerateObject(sectionHead0)) return null;
            Section newSection = GenerateSectionHeader(sectionHead0, sectionHead1, pdfDocument);
            // The table and its header row are built before the list is checked. An empty list
            // simply never adds the table to the section.
            Table table = ReportTableHeadGen(tableHead, "szczegóły błędu", "Data");
            // An empty list gives a one-line "no errors" paragraph instead of a table. The block
            // still has its title and bookmark, so its contents link still resolves.
            if (errorList.Count > 0)
            {
                for (int i = 0; i < errorList.Count; i++)
                {
                    // Data may be null for some error types and is then written as an empty cell.
                    // IdRaport and SzczegolyBledu are passed to the row as they are.
                    FillDetailedRow(table, errorList[i].IdRaport, errorList[i].SzczegolyBledu, errorList[i].Data ?? "");
                }
                newSection.Add(table);
            }
            else
            {
                Paragraph paragraph = newSection.AddParagraph();
                paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
            }
            return newSection;
        }
        
        /// <summary>
        /// Generuje sekcje odpowiadającą za błędy ze schematem XSD
        /// </summary>
        /// <param name="pdfDocument"></param>
        /// <param name="errorList"></param>
        private Section GenerateDetailedSectionXsd(Document pdfDocument, List<Blad> errorList)
        {
            // The name "Schemat XSD" is at the same time the filter key, the block title, the
            // bookmark and the contents entry. Renaming it in one place breaks the contents link
            // unless it is renamed everywhere.
            if (!filter.DoGenerateObject("Schemat XSD")) return null;
            Section newSection = GenerateSectionHeader("Schemat XSD", "Walidacja zgodności ze schematem XSD", pdfDocument);
            Table table = ReportTableHeadGen("Artrybut", "szczegóły błędu");
            if (errorList.Count > 0)
            {
                int progress = 0;
                foreach (var errorObj in errorList)
                {
                    // Either field may be null on a Blad and is then written as an empty cell.
                    FillDetailedRow(table, errorObj.BledneAtrybuty ?? "", errorObj.SzczegolyBledu ?? "");
                    progress++;
                    // Progress is reported after every row as rows written out of list size, for
                    // example 40 of 200, tagged with the block name.
                    UpdatePartialProgress(new RaportProgressArgs(progress, errorList.Count, "Schemat XSD"));
                }
                // KeepWith = 1 asks MigraDoc to keep the header row on the same page as the first
                // data row, so the header is not left alone at the bottom of a page.
                table.Rows[0].KeepWith = 1;
                newSection.Add(table);
            }
            else
            {
                Paragraph paragraph = newSection.AddParagraph();
                paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
            }
            return newSection;
        }

        private Section GenerateDetailedSectionOther(Document pdfDocument, List<Blad> errorList)
        {
            // Unlike the XSD block, this method makes no filter test. Callers decide whether to
            // write it by checking that otherErrors is not empty.
            Section newSection = GenerateSectionHeader("Inne Błędy", "Pozostałe błędy modelu jakości", pdfDocument);
            Table table = ReportTableHeadGen("Artrybut", "szczegóły błędu");
            if (errorList.Count > 0)
            {
                int progress = 0;
                for (int i = 0; i < errorList.Count; i++)
                {
                    FillDetailedRow(table, errorList[i].BledneAtrybuty ?? "", errorList[i].SzczegolyBledu ?? "");
                }
                table.Rows[0].KeepWith = 1;
                newSection.Add(table);
                progress++;
                UpdatePartialProgress(new RaportProgressArgs(progress, errorList.Count, "Inne błędy"));
            }
            else
            {
                Paragraph paragraph = newSection.AddParagraph();
                paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
            }
            return newSection;
        }

        /// <summary>
        /// Tworzy raport szczegółowych błędów
        /// </summary>
        /// <returns> Obiekt strumienia z plikiem raportu</returns>
        public MemoryStream CreateDetailedErrorsReport()
        {
            // Each report starts its progress count at zero. The string-based UpdateProgress calls
            // below then advance it by one per block.
            done = 0;
            Document pdfDocument = new Document();
            pdfDocument = DocumentParameters(pdfDocument, 9, 14);
            // The order matters. FillLists must run before GenerateFirstPage, which reads
            // otherErrors, and before every block. InitializeErrorsRaport must run before
            // GenerateFirstPage, because that method writes into the section
            // InitializeErrorsRaport creates.
            FillLists();
            pdfDocument = InitializeErrorsRaport(pdfDocument);
            Section detailsSection = GenerateFirstPage(pdfDocument);

            //=========================================EGB_Dokument
            GenerateDetailedSection(pdfDocument, dokumentError, "BT_Dokument", "Kontrola poprawności dokumentów", "Sygnatura");
            UpdateProgress("Generacja BT_Dokument Ukończona");
            // Each list is cleared right after its block is written. When the method returns,
            // every list is empty again.
            dokumentError.Clear();
            //===========================================EGB_Adres
            GenerateDetailedSection(pdfDocument, adresError, "EGB_Adres", "Kontrola poprawności adresów", "Adres");
            UpdateProgress("Generacja EGB_Adres Ukończona");
            adresError.Clear();
            //==========================================EGB_ArkuszEwidencyjny
            GenerateDetailedSection(pdfDocument, arkuszError, "EGB_ArkuszEwidencyjny", "Kontrola poprawności arkuszy ewidencyjnych", "Id Arkusza");
            UpdateProgress("Generacja EGB_ArkuszEwidencyjny Ukończona");
            arkuszError.Clear();
            //===========================================EGB_BlokBudynku
            Table table;
            Table table2;
            Column column2;
            Row row2;
            // Building blocks use their own four-column table because the shared helpers build
            // only two- or three-column tables. The second column shows the block kind read from
            // the faulty object itself.
            if (filter.DoGenerateObject("EGB_BlokBudynku"))
            {
                detailsSection = GenerateSectionHeader("EGB_BlokBudynku", "Kontrola poprawności bloków budynku", pdfDocument);
                table2 = new Table();
                table2.Borders.Width = 0.5;

                // The widths 4 + 4 + 7 + 3 give 18cm, the full text width between the section
                // margins.
                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(7));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(3));
                column2.Format.Alignment = ParagraphAlignment.Center;

                // Create the Header of the table.

                row2 = table2.AddRow();

                row2.Shading.Color = Colors.LightGray;
                row2.Format.Font.Bold = true;
                row2.Format.Font.Size = 8;
                row2.Height = 1;
                row2.Format.Alignment = ParagraphAlignment.Center;
                // HeadingFormat marks the row as a header row, which MigraDoc repeats at the top
                // of each page the table runs onto.
                row2.HeadingFormat = true;

                row2.Cells[0].AddParagraph("IdBudynku");
                row2.Cells[1].AddParagraph("rodzajBloku");
                row2.Cells[2].AddParagraph("SzczegolyBledu");
                row2.Cells[3].AddParagraph("StartWersjaObiekt");
                if (blokbudError.Count > 0)
                {
                    for (int i = 0; i < blokbudError.Count; i++)
                    {
                        Row row = table2.AddRow();
                        row.Format.Font.Size = 8;
                        row.VerticalAlignment = VerticalAlignment.Center;
                        row.Cells[0].AddParagraph(blokbudError[i].IdRaport);
                        // BlednyObiekt is the typed EGB object wrapped by the ER_ entry. Its
                        // RodzajBloku and StartWersjaObiekt are printed through ToString().
                        row.Cells[1].AddParagraph(blokbudError[i].BlednyObiekt.RodzajBloku.ToString() ?? "");
                        row.Cells[2].AddParagraph(blokbudError[i].SzczegolyBledu);
                        row.Cells[3].AddParagraph(blokbudError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
                    }
                    detailsSection.Add(table2);
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            UpdateProgress("Generacja EGB_BlokBudynku Ukończona");
            blokbudError.Clear();
            //===========================================EGB_Budynek
            if (filter.DoGenerateObject("EGB_Budynek"))
            {
                detailsSection = GenerateSectionHeader("EGB_Budynek", "Kontrola poprawności budynków", pdfDocument);
                table = ReportTableHeadGen("Id Budynku", "szczegóły błędu", "Data");
                if (budError.Count > 0)
                {
                    for (int i = 0; i < budError.Count; i++)
                    {
                        // The map test is repeated for each error. With maps on, every error gets
                        // a map row and then a text row, so n errors add 2n rows below the header.
                        if (filter.DoGenerateMap("EGB_Budynek"))
                        {
                            table = AddRowWithMap(table, budError[i].BlednyObiekt, budError[i].GetDzialki(gmlManager));
                        }
                        table = FillDetailedRow(table, budError[i].IdRaport, budError[i].SzczegolyBledu, budError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
                    }
                    detailsSection.Add(table);
                    // When maps were drawn, a page break follows the table, so the next block
                    // starts on a new page.
                    if (filter.DoGenerateMap("EGB_Budynek")) detailsSection.AddPageBreak();
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            UpdateProgress("Generacja EGB_Budynek Ukończona");
            budError.Clear();

            //=========================================EGB_DzialkaEwidencyjna
            if (filter.DoGenerateObject("EGB_DzialkaEwidencyjna"))
            {
                detailsSection = GenerateSectionHeader("EGB_DzialkaEwidencyjna", "Kontrola poprawności działek ewidencyjnych", pdfDocument);
                table2 = new Table();
                table2.Borders.Width = 0.5;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                // Create the second column and set its alignment.
                column2 = table2.AddColumn(Unit.FromCentimeter(7));
                column2.Format.Alignment = ParagraphAlignment.Left;

                // Create the thirs column and set its alignment.
                column2 = table2.AddColumn(Unit.FromCentimeter(3));
                column2.Format.Alignment = ParagraphAlignment.Center;

                // Create the header of the table.

                row2 = table2.AddRow();

                row2.Shading.Color = Colors.LightGray;
                row2.Format.Font.Bold = true;
                row2.Format.Font.Size = 8;
                row2.Height = 1;
                row2.Format.Alignment = ParagraphAlignment.Center;
                row2.HeadingFormat = true;

                table = ReportTableHeadGen("Id Dzialki", "szczegóły błędu", "Data");
                if (dzialkaError.Count > 0)
                {
                    for (int i = 0; i < dzialkaError.Count; i++)
                    {
                        if (filter.DoGenerateMap("EGB_DzialkaEwidencyjna"))
                        {
                            // Parcels fall into the last branch of GenMap, since they are neither
                            // buildings nor boundary points. The map frame therefore comes from
                            // the parcels that GetDzialki returns, at zoom 1.
                            AddRowWithMap(table, dzialkaError[i].BlednyObiekt, dzialkaError[i].GetDzialki(gmlManager));
                        }
                        FillDetailedRow(table, dzialkaError[i].IdRaport, dzialkaError[i].SzczegolyBledu, dzialkaError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
                    }
                    detailsSection.Add(table);
                    if (filter.DoGenerateMap("EGB_DzialkaEwidencyjna")) detailsSection.AddPageBreak();
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            UpdateProgress("Generacja EGB_DzialkaEwidencyjna Ukończona");
            dzialkaError.Clear();

            //=========================================EGB_Dzierżawa
            GenerateDetailedSection(pdfDocument, dzierzawaError, "EGB_Dzierzawa", "Kontrola poprawności dzierżaw", "Nr Kancelaryjny");
            UpdateProgress("Generacja EGB_Dzierzawa Ukończona");
            dzierzawaError.Clear();
            //=========================================EGB_Instytucja
            GenerateDetailedSection(pdfDocument, instytucjaError, "EGB_Instytucja", "Kontrola poprawności instytucji", "Nazwa Pełna");
            UpdateProgress("Generacja EGB_Instytucja Ukończona");
            instytucjaError.Clear();
            //=========================================EGB_JednostkaEwidencyjna
            GenerateDetailedSection(pdfDocument, jedewidError, "EGB_JednostkaEwidencyjna", "Kontrola poprawności jednostek ewidencyjnych", "Id jednostki ewidencyjnej");
            UpdateProgress("Generacja EGB_JednostkaEwidencyjna Ukończona");
            jedewidError.Clear();
            //=========================================EGB_JednostkaRejestrowaBudynkow
            GenerateDetailedSection(pdfDocument, jedRejBudError, "EGB_JednostkaRejestrowaBudynkow", "Kontrola poprawności jednostek rejestrowych", "Id jednostki rejestrowej budynków");
            jedRejBudError.Clear();
            UpdateProgress("Generacja EGB_JednostkaRejestrowaBudynkow Ukończona");
            //=========================================EGB_JednostkaRejestrowaGruntow
            GenerateDetailedSection(pdfDocument, jedRejGruError, "EGB_JednostkaRejestrowaGruntow", "Kontrola poprawności jednostek rejestrowych", "Id jednostki rejestrowej gruntów");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaGruntow Ukończona");
            jedRejGruError.Clear();
            //=========================================EGB_JednostkaRejestrowaLokali
            GenerateDetailedSection(pdfDocument, jedRejLokError, "EGB_JednostkaRejestrowaLokali", "Kontrola poprawności jednostek rejestrowych", "Id jednostki rejestrowej Lokali");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaLokali Ukończona");
            jedRejLokError.Clear();
            //=========================================EGB_Klasouzytek
            GenerateDetailedSection(pdfDocument, klasouzytekError, "EGB_Klasouzytek", "Kontrola poprawności klasoużytków", "Oznaczenie Użytku");
            UpdateProgress("Generacja EGB_Klasouzytek Ukończona");
            klasouzytekError.Clear();
            //======================================EGB_KonturKlasyfikacyjny
            if (filter.DoGenerateObject("EGB_KonturKlasyfikacyjny"))
            {
                detailsSection = GenerateSectionHeader("EGB_KonturKlasyfikacyjny", "Kontrola poprawności konturów klasyfikacyjnych", pdfDocument);
                table = ReportTableHeadGen("Id Konturu klasyfikacyjnego", "szczegóły błędu", "Data");
                if (kontKlasError.Count > 0)
                {
                    for (int i = 0; i < kontKlasError.Count; i++)
                    {
                        if (filter.DoGenerateMap("EGB_KonturKlasyfikacyjny"))
                        {
                            // Classification contours also take the last GenMap branch: the frame
                            // comes from the parcels returned by GetDzialki, and the zoom stays at
                            // 1.
                            table = AddRowWithMap(table, kontKlasError[i].BlednyObiekt, kontKlasError[i].GetDzialki(gmlManager));
                        }
                        table = FillDetailedRow(table, kontKlasError[i].IdRaport, kontKlasError[i].SzczegolyBledu, kontKlasError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
                    }
                    detailsSection.Add(table);
                    if (filter.DoGenerateMap("EGB_KonturKlasyfikacyjny")) detailsSection.AddPageBreak();
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            UpdateProgress("Generacja EGB_KonturKlasyfikacyjny Ukończona");
            kontKlasError.Clear();
            //=====================================EGB_KonturUzytkuGruntowego
            if (filter.DoGenerate("EGB_KonturUzytkuGruntowego"))
            {
                detailsSection = GenerateSectionHeader("EGB_KonturUzytkuGruntowego", "Kontrola poprawności użytków gruntowych", pdfDocument);
                table = ReportTableHeadGen("Id użytku", "szczegóły błędu", "Data");
                if (kontUzyError.Count > 0)
                {
                    for (int i = 0; i < kontUzyError.Count; i++)
                    {
                        if (filter.DoGenerateMap("EGB_KonturUzytkuGruntowego"))
                        {
                            // Land-use contours are framed the same way as parcels and
                            // classification contours, by the parcel collection that GetDzialki
                            // returns for the error.
                            table = AddRowWithMap(table, kontUzyError[i].BlednyObiekt, kontUzyError[i].GetDzialki(gmlManager));
                        }
                        FillDetailedRow(table, kontUzyError[i].IdRaport, kontUzyError[i].SzczegolyBledu, kontUzyError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
                    }
                    detailsSection.Add(table);
                    if (filter.DoGenerateMap("EGB_KonturUzytkuGruntowego")) detailsSection.AddPageBreak();
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            UpdateProgress("Generacja EGB_KonturUzytkuGruntowego Ukończona");
            kontUzyError.Clear();
            //=======================================EGB_LokalSamodzielny
            GenerateDetailedSection(pdfDocument, lokalError, "EGB_LokalSamodzielny", "Kontrola poprawności lokali", "id Lokalu");
            UpdateProgress("Generacja EGB_LokalSamodzielny Ukończona");
            lokalError.Clear();
            //======================================EGB_Malzenstwo
            GenerateDetailedSection(pdfDocument, malzenstwoError, "EGB_Malzenstwo", "Kontrola poprawności małżeństw", "ID Małżeństwa");
            UpdateProgress("Generacja EGB_Malzenstwo Ukończona");
            malzenstwoError.Clear();
            //=====================EGB_ObiektTrwaleZwiazanyZBudynkiem
            if (filter.DoGenerate("EGB_ObiektTrwaleZwiazanyZBudynkiem"))
            {
                detailsSection = GenerateSectionHeader("EGB_ObiektTrwaleZwiazanyZBudynkiem", "Kontrola poprawności obektów związanych z budynkiem", pdfDocument);
                
                table2 = new Table();
                table2.Borders.Width = 0.5;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(7));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(3));
                column2.Format.Alignment = ParagraphAlignment.Center;

                // Create the header of the table.

                row2 = table2.AddRow();

                row2.Shading.Color = Colors.LightGray;
                row2.Format.Font.Bold = true;
                row2.Format.Font.Size = 8;
                row2.Height = 1;
                row2.Format.Alignment = ParagraphAlignment.Center;
                row2.HeadingFormat = true;

                row2.Cells[0].AddParagraph("ID Obiektu trwale zwiazanego z budynkiem");
                row2.Cells[1].AddParagraph("rodzajBloku");
                row2.Cells[2].AddParagraph("SzczegolyBledu");
                row2.Cells[3].AddParagraph("StartWersjaObiekt");

                if (obiektTrwalyError.Count > 0)
                {
                    for (int i = 0; i < obiektTrwalyError.Count; i++)
                    {
                        // The four-cell overload of FillDetailedRow fills the four columns of
                        // table2 with the id, the object kind, the message and the version start.
                        FillDetailedRow(table2, obiektTrwalyError[i].IdRaport, obiektTrwalyError[i].BlednyObiekt.RodzajObiektuZwiazanegoZBudynkiem.ToString() ?? "", obiektTrwalyError[i].SzczegolyBledu, obiektTrwalyError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? ""); 
                    }
                    detailsSection.Add(table2);
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            obiektTrwalyError.Clear();
            UpdateProgress("Generacja EGB_ObiektTrwaleZwiazanyZBudynkiem Ukończona");
            //=====================EGB_ObrebEwidencyjny
            if (filter.DoGenerate("EGB_ObrebEwidencyjny"))
            {
                detailsSection = GenerateSectionHeader("EGB_ObrebEwidencyjny", "Kontrola poprawności obrębów ewidencyjnych", pdfDocument);

                table2 = new Table();
                table2.Borders.Width = 0.5;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(7));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(3));
                column2.Format.Alignment = ParagraphAlignment.Center;

                // Create the header of the table.

                row2 = table2.AddRow();

                row2.Shading.Color = Colors.LightGray;
                row2.Format.Font.Bold = true;
                row2.Format.Font.Size = 8;
                row2.Height = 1;
                row2.Format.Alignment = ParagraphAlignment.Center;
                row2.HeadingFormat = true;

                row2.Cells[0].AddParagraph("IdObrebu");
                row2.Cells[1].AddParagraph("NazwaWlasna");
                row2.Cells[2].AddParagraph("SzczegolyBledu");
                row2.Cells[3].AddParagraph("StartWersjaObiekt");

                if (obrebError.Count > 0)
                {
                    for (int i = 0; i < obrebError.Count; i++)
                    {
                        Row row = table2.AddRow();
                        row.Format.Font.Size = 8;
                        row.VerticalAlignment = VerticalAlignment.Center;
                        row.Cells[0].AddParagraph(obrebError[i].IdRaport);
                        // NazwaWlasna may be null and is then written as an empty cell.
                        row.Cells[1].AddParagraph(obrebError[i].BlednyObiekt.NazwaWlasna ?? "");
                        row.Cells[2].AddParagraph(obrebError[i].SzczegolyBledu);
                        row.Cells[3].AddParagraph(obrebError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
                    }
                    detailsSection.Add(table2);
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            obrebError.Clear();
            UpdateProgress("Generacja EGB_ObrebEwidencyjny Ukończona");
            //======================================EGB_OperatTechniczny
            GenerateDetailedSection(pdfDocument, operatError, "EGB_OperatTechniczny", "Kontrola poprawności operatów technicznych", "Id Operatu");
            operatError.Clear();
            UpdateProgress("Generacja EGB_OperatTechniczny Ukończona");
            //======================================EGB_OsobaFizyczna
            GenerateDetailedSection(pdfDocument, osobaError, "EGB_OsobaFizyczna", "Kontrola poprawności osób fizycznych", "Osoba");
            osobaError.Clear();
            UpdateProgress("Generacja EGB_OsobaFizyczna Ukończona");
            //======================================EGB_PodmiotGrupowy
            GenerateDetailedSection(pdfDocument, podmGrupError, "EGB_PodmiotGrupowy", "Kontrola poprawności podmiotów grupowych", "Podmiot");
            podmGrupError.Clear();
            UpdateProgress("Generacja EGB_PodmiotGrupowy Ukończona");
            //======================================EGB_PomieszczeniePrzynalezneDoLokalu
            GenerateDetailedSection(pdfDocument, pomieszczenieError, "EGB_PomieszczeniePrzynalezneDoLokalu", "Kontrola poprawności pomieszczeń przynależnych do lokalu", "ID pomieszczenia");
            pomieszczenieError.Clear();
            UpdateProgress("Generacja EGB_PomieszczeniePrzynalezneDoLokalu Ukończona");
            //======================================EGB_PunktGraniczny //+Mapa
            if (filter.DoGenerate("EGB_PunktGraniczny"))
            {
                detailsSection = GenerateSectionHeader("EGB_PunktGraniczny", "Kontrola poprawności punktów granicznych", pdfDocument);

                table2 = new Table();
                table2.Borders.Width = 0.5;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(4));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(7));
                column2.Format.Alignment = ParagraphAlignment.Left;

                column2 = table2.AddColumn(Unit.FromCentimeter(3));
                column2.Format.Alignment = ParagraphAlignment.Center;

                // Create the header of the table.

                row2 = table2.AddRow();

                row2.Shading.Color = Colors.LightGray;
                row2.Format.Font.Bold = true;
                row2.Format.Font.Size = 8;
                row2.Height = 1;
                row2.Format.Alignment = ParagraphAlignment.Center;
                row2.HeadingFormat = true;

                row2.Cells[0].AddParagraph("IdPunktu");
                row2.Cells[1].AddParagraph("OznWMaterialeZrodlowym");
                row2.Cells[2].AddParagraph("SzczegolyBledu");
                row2.Cells[3].AddParagraph("StartWersjaObiekt");

                if (granicznikError.Count > 0)
                {
                    for (int i = 0; i < granicznikError.Count; i++)
                    {
                        if (filter.DoGenerateMap("EGB_PunktGraniczny"))
                        {
                            // Boundary-point maps go into the four-column table2, so AddRowWithMap
                            // merges the map cell across all four columns. GenMap frames a point
                            // by its own bound extended by 30, at zoom 0.7.
                            AddRowWithMap(table2, granicznikError[i].BlednyObiekt, granicznikError[i].GetDzialki(gmlManager));
                        }
                        FillDetailedRow(table2, granicznikError[i].IdRaport, granicznikError[i].BlednyObiekt.OznWMaterialeZrodlowym ?? "", granicznikError[i].SzczegolyBledu, granicznikError[i].BlednyObiekt.StartWersjaObiekt.ToString() ?? "");
                    }
                    detailsSection.Add(table2);
                    if (filter.DoGenerateMap("EGB_PunktGraniczny")) detailsSection.AddPageBreak();
                }
                else
                {
                    Paragraph paragraph = detailsSection.AddParagraph();
                    paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
                }
            }
            granicznikError.Clear();
            UpdateProgress("Generacja EGB_PunktGraniczny Ukończona");
            //======================================EGB_UdzialDzierzawy
            GenerateDetailedSection(pdfDocument, udzialDzierError, "EGB_UdzialDzierzawy", "Kontrola poprawności udziałów dzierżawy", "ID Udziału");
            udzialDzierError.Clear();
            UpdateProgress("Generacja EGB_UdzialDzierzawy Ukończona");
            //=====================================EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST
            GenerateDetailedSection(pdfDocument, udzialGospError, "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego", "Podgrupa Rejestrowa");
            udzialGospError.Clear();
            UpdateProgress("Generacja EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST Ukończona");
            //======================================EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
            GenerateDetailedSection(pdfDocument, udzialWladError, "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego", "Przedmiot");
            udzialWladError.Clear();
            UpdateProgress("Generacja EGB_UdzialWeWladaniuNieruchomosciaSPLubJST Ukończona");
            //======================================EGB_UdzialWlasnosci
            GenerateDetailedSection(pdfDocument, udzialWlasError, "EGB_UdzialWlasnosci", "Kontrola poprawności udziałów własności", "Udział");
            udzialWlasError.Clear();
            UpdateProgress("Generacja EGB_UdzialWlasnosci Ukończona");
            //======================================EGB_ZarzadSpolkiWspolnotyGruntowej
            GenerateDetailedSection(pdfDocument, zarzadError, "EGB_ZarzadSpolkiWspolnotyGruntowej", "Kontrola poprawności zarządu spółki wspólnoty gruntowej", "Zarząd");
            zarzadError.Clear(); 
            UpdateProgress("Generacja EGB_ZarzadSpolkiWspolnotyGruntowej Ukończona");
            //======================================EGB_Zmiana
            GenerateDetailedSection(pdfDocument, zmianaError, "EGB_Zmiana", "Kontrola poprawności zamiany", "ID zmiany");
            zmianaError.Clear();
            UpdateProgress("Generacja EGB_Zmiana Ukończona");
            //======================================Generacja schemat XSD
            GenerateDetailedSectionXsd(pdfDocument, xsdError);
            xsdError.Clear();
            UpdateProgress("Genaracja XSD Ukończona.");
            // The other-errors block and its progress step are written only when there is
            // something to list. This is the same Count test that decides whether the contents
            // page gets an entry for it.
            if (otherErrors.Count > 0)
            {
                GenerateDetailedSectionOther(pdfDocument, otherErrors);
                UpdateProgress("Generacja pozostałych błędów ukończona.");
            }
            otherErrors.Clear();
            // The overridden CreateDocument renders the document and only then deletes every
            // temporary image registered during this run.
            return CreateDocument(pdfDocument);
        }

        /// <summary>
        /// Generuje tabele z wymaganą ilością kolumn.
        /// </summary>
        /// <param name="head1"></param>
        /// <param name="head2"></param>
        /// <returns>Obiekt tabeli</returns>
        private Table ReportTableHeadGen(string head1, string head2)
        {
            // Two-column variant used by the XSD and other-errors blocks. It gives 4cm to the
            // attribute and 12cm to the message, 16cm in all, and its header row is row 0.
            Table table = new Table
            {
                Borders = { Width = 0.5 }
            };

            // Create the first column and set its alignment.
            Column column = table.AddColumn(Unit.FromCentimeter(4));
            column.Format.Alignment = ParagraphAlignment.Left;

            // Create the second column and set its alignment.
            column = table.AddColumn(Unit.FromCentimeter(12));
            column.Format.Alignment = ParagraphAlignment.Left;



            // Create the header of the table.

            Row row = table.AddRow();

            row.Shading.Color = Colors.LightGray;
            row.Format.Font.Bold = true;
            row.Format.Font.Size = 8;
            row.Height = 1;
            row.Format.Alignment = ParagraphAlignment.Center;
            // The header row repeats on each page the table runs onto. The XSD and other-errors
            // blocks also keep it with the first data row.
            row.HeadingFormat = true;

            row.Cells[0].AddParagraph(head1);
            row.Cells[1].AddParagraph(head2);

            return table;
        }

        /// <summary>
        /// Generuje tabele z trzyma kolumnami.
        /// </summary>
        /// <param name="head1"></param>
        /// <param name="head2"></param>
        /// <param name="head3"></param>
        /// <returns>Obiekt tabeli</returns>
        private Table ReportTableHeadGen(string head1, string head2, string head3)
        {
            // Three-column variant used by the detailed blocks. It has a 4cm id, a 7cm message and
            // a 3cm date, 14cm in all, and its header row is row 0.
            Table table = new Table
            {
                Borders = { Width = 0.5 }
            };

            // Create the first column and set its alignment.
            Column column = table.AddColumn(Unit.FromCentimeter(4));
            column.Format.Alignment = ParagraphAlignment.Left;

            // Create the second column and set its alignment.
            column = table.AddColumn(Unit.FromCentimeter(7));
            column.Format.Alignment = ParagraphAlignment.Left;

            // Create the thirs column and set its alignment.
            column = table.AddColumn(Unit.FromCentimeter(3));
            column.Format.Alignment = ParagraphAlignment.Center;

            // Create the header of the table.

            Row row = table.AddRow();

            row.Shading.Color = Colors.LightGray;
            row.Format.Font.Bold = true;
            row.Format.Font.Size = 8;
            row.Height = 1;
            row.Format.Alignment = ParagraphAlignment.Center;
            row.HeadingFormat = true;

            row.Cells[0].AddParagraph(head1);
            row.Cells[1].AddParagraph(head2);
            row.Cells[2].AddParagraph(head3);

            return table;
        }

        /// <summary>
        /// Waypełnia wiersz tabeli detalicznego raportu oraz przekazaną tabelę.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="cell0"></param>
        /// <param name="cell1"></param>
        /// <returns>Obiekt tabeli.</returns>
        private Table FillDetailedRow(Table table, string cell0, string cell1)
        {
            // Adds one 8pt, vertically centred row and fills only its first two cells, so the
            // table needs at least two columns.
            var row = table.AddRow();
            row.Format.Font.Size = 8;
            row.VerticalAlignment = VerticalAlignment.Center;
            row.Cells[0].AddParagraph(cell0);
            row.Cells[1].AddParagraph(cell1);
            return table;
        }

        /// <summary>
        /// Waypełnia wiersz tabeli detalicznego raportu oraz przekazaną tabelę.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="cell0"></param>
        /// <param name="cell1"></param>
        /// <param name="cell2"></param>
        /// <returns>Obiekt tabeli.</returns>
        private Table FillDetailedRow(Table table, string cell0, string cell1, string cell2)
        {
            // Fills the first three cells of a new row, so the table needs at least three columns.
            // The four-cell overload builds on this one.
            var row = table.AddRow();
            row.Format.Font.Size = 8;
            row.VerticalAlignment = VerticalAlignment.Center;
            row.Cells[0].AddParagraph(cell0);
            row.Cells[1].AddParagraph(cell1);
            row.Cells[2].AddParagraph(cell2);
            return table;
        }

        /// <summary>
        /// Waypełnia wiersz tabeli 4 kolumny detalicznego raportu oraz przekazaną tabelę.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="cell0"></param>
        /// <param name="cell1"></param>
        /// <param name="cell2"></param>
        /// <param name="cell3"></param>
        /// <returns>Obiekt tabeli.</returns>
        private Table FillDetailedRow(Table table, string cell0, string cell1, string cell2, string cell3)
        {
            // Reuses the three-cell overload, then writes the fourth cell of the row it has just
            // added, which is Rows.LastObject. The table must have four columns.
            table = FillDetailedRow(table, cell0, cell1, cell2);
            ((Row)table.Rows.LastObject).Cells[3].AddParagraph(cell3);
            return table;
        }

        /// <summary>
        /// Generuje sekcje dla uproszaczonego raportu SZABLON.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pdfDocument"></param>
        /// <param name="errorList"></param>
        /// <param name="header0"></param>
        /// <param name="header1"></param>
        /// <returns></returns>
        private Section GenerateSimplifiedSection<T>(Document pdfDocument, List<T> errorList, string header0, string header1) where T: IRaportDataInterface
        {
            // Simplified layout: errors with the same message text are collected under one heading
            // table, which shows the text, the error number and how many entries it has. The
            // filter test here is DoGenerate on the type name.
            if (!filter.DoGenerate(header0)) return null;
            Section newSection = GenerateSectionHeader(header0, header1, pdfDocument);
            if (errorList.Count > 0)
            {
                // Keys are SzczegolyBledu texts, so two errors share a group only when their
                // message strings are equal. The key must not be null, because Dictionary rejects
                // null keys.
                Dictionary<string, TmpKey> preprocessDict = new Dictionary<string, TmpKey>();
                foreach (T error in errorList)
                {
                    // A TmpKey is built for every error but stored only for the first error with a
                    // given message. The number shown for a group is therefore that first error's
                    // NrBledu, even if later errors in the group carry other numbers.
                    TmpKey tmpKey = new TmpKey(error.NrBledu.ToString(), new List<string>());
                    if (preprocessDict.ContainsKey(error.SzczegolyBledu))
                    {
                        // Each entry reads IdRaport followed by Uwagi in parentheses. For example,
                        // id X with note Y becomes "X(Y)".
                        preprocessDict[error.SzczegolyBledu].b.Add(error.IdRaport + "(" + error.Uwagi + ")");
                    }
                    else
                    {
                        preprocessDict.Add(error.SzczegolyBledu, tmpKey);
                        preprocessDict[error.SzczegolyBledu].b.Add(error.IdRaport + "(" + error.Uwagi + ")");
                    }
                }
                foreach (var dictEntry in preprocessDict)
                {
                    // Each message group becomes one heading table with its entries added. Groups
                    // appear in the dictionary's enumeration order, each as a separate table.
                    Table table = PreprocessTable(dictEntry.Key, dictEntry.Value.a, dictEntry.Value.b.Count);
                    table = AddSimplifiedData(table, dictEntry.Value.b);
                    newSection.Add(table);
                }
            }
            else
            {
                Paragraph paragraph = newSection.AddParagraph();
                paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
            }
            return newSection;
        }

        /// <summary>
        /// Generuje sekcje dla uproszczonego raportu SZABLON.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pdfDocument"></param>
        /// <param name="errorList"></param>
        /// <param name="header0"></param>
        /// <param name="header1"></param>
        /// <returns></returns>
        private Section GenerateSimplifiedSectionZsin<T>(Document pdfDocument, List<T> errorList, string header0, string header1) where T : IRaportDataInterface
        {
            if (!filter.DoGenerate(header0)) return null;
            Section newSection = GenerateSectionHeader(header0, header1, pdfDocument);
            if (errorList.Count > 0)
            {
                Dictionary<string, TmpKey> preprocessDict = new Dictionary<string, TmpKey>();
                foreach (T error in errorList)
                {
                    // Same grouping as GenerateSimplifiedSection, but each entry is richer: the
                    // id, then on a new line the note, the faulty attributes and their values. The
                    // layout gives every entry its own numbered row.
                    TmpKey tmpKey = new TmpKey(error.NrBledu.ToString(), new List<string>());
                    if (preprocessDict.ContainsKey(error.SzczegolyBledu))
                    {
                        // Blank or whitespace-only BledneWartosci is printed as BRAK, so the
                        // bracket after the attribute names never ends empty.
                        preprocessDict[error.SzczegolyBledu].b.Add(error.IdRaport + "\n(" + error.Uwagi + " [błędne wartości " + error.BledneAtrybuty + ":" + (string.IsNullOrWhiteSpace(error.BledneWartosci) ? "BRAK" : error.BledneWartosci) + "])");
                    }
                    else
                    {
                        preprocessDict.Add(error.SzczegolyBledu, tmpKey);
                        preprocessDict[error.SzczegolyBledu].b.Add(error.IdRaport + "\n(" + error.Uwagi + " [błędne wartości " + error.BledneAtrybuty + ": " + (string.IsNullOrWhiteSpace(error.BledneWartosci) ? "BRAK" : error.BledneWartosci) + "])");
                    }
                }
                int progress = 0;
                foreach (var dictEntry in preprocessDict)
                {
                    Table table = PreprocessTable(dictEntry.Key, dictEntry.Value.a, dictEntry.Value.b.Count);
                    table = AddSimplifiedDataZsin(table, dictEntry.Value.b);
                    ((Row)table.Rows.LastObject).Borders.Bottom.Visible = true;
                    newSection.Add(table);
                    progress++;
                    // Progress advances once per message group and is reported under the block
                    // name.
                    UpdatePartialProgress(new RaportProgressArgs(progress, errorList.Count, header0));
                }
            }
            else
            {
                Paragraph paragraph = newSection.AddParagraph();
                paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
            }
            return newSection;
        }      

        /// <summary>
        /// Generuje raport uproszczony.
        /// </summary>
        /// <returns> Obiekt strumienia z plikiem raportu</returns>
        public MemoryStream CreateSimplifiedErrorsReport()
        {
            // Same sequence of steps as the detailed report, but each type block uses the grouped
            // layout of GenerateSimplifiedSection, and no maps are drawn.
            done = 0;
            Document pdfDocument = DocumentParameters(new Document(), 9, 14);
            FillLists();
            pdfDocument = InitializeErrorsRaport(pdfDocument);
            GenerateFirstPage(pdfDocument);
            
            //=========================================EGB_Dokument
            GenerateSimplifiedSection(pdfDocument, dokumentError, "BT_Dokument", "Kontrola poprawności dokumentów");
            UpdateProgress("Generacja BT_Dokument Ukończona");
            dokumentError.Clear();
            //===========================================EGB_Adres
            GenerateSimplifiedSection(pdfDocument, adresError, "EGB_Adres", "Kontrola poprawności adresów");
            UpdateProgress("Generacja EGB_Adres Ukończona");
            adresError.Clear();
            //===========================================EGB_ArkuszEwidencyjny
            GenerateSimplifiedSection(pdfDocument, arkuszError, "EGB_ArkuszEwidencyjny", "Kontrola poprawności arkuszy ewidencyjnych");
            UpdateProgress("Generacja EGB_ArkuszEwidencyjny Ukończona");
            arkuszError.Clear();
            //===========================================EGB_BlokBudynku
            GenerateSimplifiedSection(pdfDocument, blokbudError, "EGB_BlokBudynku", "Kontrola poprawności bloków budynku");
            UpdateProgress("Generacja EGB_BlokBudynku Ukończona");
            blokbudError.Clear();
            //===========================================EGB_Budynek
            GenerateSimplifiedSection(pdfDocument, budError, "EGB_Budynek", "Kontrola poprawności budynków");
            UpdateProgress("Generacja EGB_Budynek Ukończona");
            budError.Clear();
            //=========================================EGB_DzialkaEwidencyjna
            GenerateSimplifiedSection(pdfDocument, dzialkaError, "EGB_DzialkaEwidencyjna", "Kontrola poprawności działek ewidencyjnych");
            UpdateProgress("Generacja EGB_DzialkaEwidencyjna Ukończona");
            dzialkaError.Clear();
            //=========================================EGB_Dzierżawa
            GenerateSimplifiedSection(pdfDocument, dzierzawaError, "EGB_Dzierzawa", "Kontrola poprawności dzierżaw");
            UpdateProgress("Generacja EGB_Dzierzawa Ukończona");
            dzierzawaError.Clear();
            //=========================================EGB_Instytucja
            GenerateSimplifiedSection(pdfDocument, instytucjaError, "EGB_Instytucja", "Kontrola poprawności instytucji");
            UpdateProgress("Generacja EGB_Instytucja Ukończona");
            instytucjaError.Clear();
            //=========================================EGB_JednostkaEwidencyjna
            GenerateSimplifiedSection(pdfDocument, jedewidError, "EGB_JednostkaEwidencyjna", "Kontrola poprawności jednostek ewidencyjnych");
            UpdateProgress("Generacja EGB_JednostkaEwidencyjna Ukończona");
            jedewidError.Clear();
            //=========================================EGB_JednostkaRejestrowaBudynkow
            GenerateSimplifiedSection(pdfDocument, jedRejBudError, "EGB_JednostkaRejestrowaBudynkow", "Kontrola poprawności jednostek rejestrowych");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaBudynkow Ukończona");
            jedRejBudError.Clear();
            //=========================================EGB_JednostkaRejestrowaGruntow
            GenerateSimplifiedSection(pdfDocument, jedRejGruError, "EGB_JednostkaRejestrowaGruntow", "Kontrola poprawności jednostek rejestrowych");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaGruntow Ukończona");
            jedRejGruError.Clear();
            //=========================================EGB_JednostkaRejestrowaLokali
            GenerateSimplifiedSection(pdfDocument, jedRejLokError, "EGB_JednostkaRejestrowaLokali", "Kontrola poprawności jednostek rejestrowych");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaLokali Ukończona");
            jedRejLokError.Clear();
            //=========================================EGB_Klasouzytek
            GenerateSimplifiedSection(pdfDocument, klasouzytekError, "EGB_Klasouzytek", "Kontrola poprawności klasoużytków");
            UpdateProgress("Generacja EGB_Klasouzytek Ukończona");
            klasouzytekError.Clear();
            //======================================EGB_KonturKlasyfikacyjny
            GenerateSimplifiedSection(pdfDocument, kontKlasError, "EGB_KonturKlasyfikacyjny", "Kontrola poprawności konturów klasyfikacyjnych");
            UpdateProgress("Generacja EGB_KonturKlasyfikacyjny Ukończona");
            kontKlasError.Clear();
            //=====================================EGB_KonturUzytkuGruntowego
            GenerateSimplifiedSection(pdfDocument, kontUzyError, "EGB_KonturUzytkuGruntowego", "Kontrola poprawności użytków gruntowych");
            UpdateProgress("Generacja EGB_KonturUzytkuGruntowego Ukończona");
            kontUzyError.Clear();
            //=======================================EGB_LokalSamodzielny
            GenerateSimplifiedSection(pdfDocument, lokalError, "EGB_LokalSamodzielny", "Kontrola poprawności lokali");
            UpdateProgress("Generacja EGB_LokalSamodzielny Ukończona");
            lokalError.Clear();
            //======================================EGB_Malzenstwo
            GenerateSimplifiedSection(pdfDocument, malzenstwoError, "EGB_Malzenstwo", "Kontrola poprawności małżeństw");
            UpdateProgress("Generacja EGB_Malzenstwo Ukończona");
            malzenstwoError.Clear();
            //======================================EGB_ObiektTrwaleZwiazanyZBudynkiem
            GenerateSimplifiedSection(pdfDocument, obiektTrwalyError, "EGB_ObiektTrwaleZwiazanyZBudynkiem", "Kontrola poprawności obektów związanych z budynkiem");
            UpdateProgress("Generacja EGB_ObiektTrwaleZwiazanyZBudynkiem Ukończona");
            obiektTrwalyError.Clear();
            //======================================EGB_ObrebEwidencyjny
            GenerateSimplifiedSection(pdfDocument, obrebError, "EGB_ObrebEwidencyjny", "Kontrola poprawności obrębów ewidencyjnych");
            UpdateProgress("Generacja EGB_ObrebEwidencyjny Ukończona");
            obrebError.Clear();
            //======================================EGB_OperatTechniczny
            GenerateSimplifiedSection(pdfDocument, operatError, "EGB_OperatTechniczny", "Kontrola poprawności operatów technicznych");
            UpdateProgress("Generacja EGB_OperatTechniczny Ukończona");
            operatError.Clear();
            //======================================EGB_OsobaFizyczna
            GenerateSimplifiedSection(pdfDocument, osobaError, "EGB_OsobaFizyczna", "Kontrola poprawności osób fizycznych");
            UpdateProgress("Generacja EGB_OsobaFizyczna Ukończona");
            osobaError.Clear();
            //======================================EGB_PodmiotGrupowy
            GenerateSimplifiedSection(pdfDocument, podmGrupError, "EGB_PodmiotGrupowy", "Kontrola poprawności podmiotów grupowych");
            UpdateProgress("Generacja EGB_PodmiotGrupowy Ukończona");
            podmGrupError.Clear();
            //======================================EGB_PomieszczeniePrzynalezneDoLokalu
            GenerateSimplifiedSection(pdfDocument, pomieszczenieError, "EGB_PomieszczeniePrzynalezneDoLokalu", "Kontrola poprawności pomieszczeń przynależnych do lokalu");
            UpdateProgress("Generacja EGB_PomieszczeniePrzynalezneDoLokalu Ukończona");
            pomieszczenieError.Clear();
            //======================================EGB_PunktGraniczny
            GenerateSimplifiedSection(pdfDocument, granicznikError, "EGB_PunktGraniczny", "Kontrola poprawności punktów granicznych");
            UpdateProgress("Generacja EGB_PunktGraniczny Ukończona");
            granicznikError.Clear();
            //======================================EGB_UdzialDzierzawy
            GenerateSimplifiedSection(pdfDocument, udzialDzierError, "EGB_UdzialDzierzawy", "Kontrola poprawności udziałów dzierżawy");
            UpdateProgress("Generacja EGB_UdzialDzierzawy Ukończona");
            udzialDzierError.Clear();
            //=====================================EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST
            GenerateSimplifiedSection(pdfDocument, udzialGospError, "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego");
            UpdateProgress("Generacja EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST Ukończona");
            udzialGospError.Clear();
            //======================================EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
            GenerateSimplifiedSection(pdfDocument, udzialWladError, "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego");
            UpdateProgress("Generacja EGB_UdzialWeWladaniuNieruchomosciaSPLubJST Ukończona");
            udzialWladError.Clear();
            //======================================EGB_UdzialWlasnosci
            GenerateSimplifiedSection(pdfDocument, udzialWlasError, "EGB_UdzialWlasnosci", "Kontrola poprawności udziałów własności");
            UpdateProgress("Generacja EGB_UdzialWlasnosci Ukończona");
            udzialWlasError.Clear();
            //======================================EGB_ZarzadSpolkiWspolnotyGruntowej
            GenerateSimplifiedSection(pdfDocument, zarzadError, "EGB_ZarzadSpolkiWspolnotyGruntowej", "Kontrola poprawności zarządu spółki wspólnoty gruntowej");
            UpdateProgress("Generacja EGB_ZarzadSpolkiWspolnotyGruntowej Ukończona");
            zarzadError.Clear();
            //======================================EGB_Zmiana
            GenerateSimplifiedSection(pdfDocument, zmianaError, "EGB_Zmiana", "Kontrola poprawności zamiany");
            UpdateProgress("Generacja EGB_Zmiana Ukończona");
            zmianaError.Clear();
            //======================================Generacja schemat XSD
            GenerateDetailedSectionXsd(pdfDocument, xsdError);
            xsdError.Clear();
            UpdateProgress("Genaracja XSD Ukończona.");
            if (otherErrors.Count > 0)
            {
                GenerateDetailedSectionOther(pdfDocument, otherErrors);
                UpdateProgress("Generacja pozostałych błędów ukończona.");
            }
            otherErrors.Clear();
            return CreateDocument(pdfDocument);
        }
        
        /// <summary>
        /// Uzupełnia tablolę dla raportu uproszczonego.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="errorList"></param>
        /// <returns>Obiekt tabeli.</returns>
        private Table AddSimplifiedData(Table table, List<string> errorList)
        {
            // Writes entries into the second heading row that PreprocessTable builds, below its
            // label. It writes at most six, then one summary line with the number of entries left.
            int x = 0;
            foreach(string str in errorList)
            {
                if(x > 5)
                {
                    table.Rows[1].Cells[0].AddParagraph("I jeszcze: " + (errorList.Count - x).ToString() + " błędnych obiektow.");
                    break;
                }
                table.Rows[1].Cells[0].AddParagraph(str);
                x++;
            }
            return table;
        }

        /// <summary>
        /// Uzupełnia tablolę dla raportu uproszczonego Zsin.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="errorList"></param>
        /// <returns>Obiekt tabeli.</returns>
        private Table AddSimplifiedDataZsin(Table table, List<string> errorList)
        {
            // Appends one row per entry below the two heading rows of PreprocessTable, numbering
            // them from 1, for example "1. ", "2. ".
            int i = 1;
            foreach (string nextStr in errorList)
            {
                var row2 = table.AddRow();
                // MergeRight = 2 spans all three columns of the PreprocessTable layout, so each
                // entry gets the full 17cm.
                row2.Cells[0].MergeRight = 2;
                row2.Cells[0].AddParagraph(i.ToString()+". "+ nextStr).Format.SpaceAfter = Unit.FromCentimeter(0.25);
                // Hidden bottom borders join the entries into one box. The caller switches the
                // border back on for the last row.
                row2.Borders.Bottom.Visible = false;
                i++;
            }            
            return table;
        }

        /// <summary>
        /// Generacja paragrafu dla uproszczonego raportu ZSIN.
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <param name="count"></param>
        /// <returns>Obiekt Table.</returns>
        private Table PreprocessTable(string str1, string str2, int count)
        {
            // Builds the two grey heading rows of one group, with the message and count on top and
            // the label and error number below. Both are heading rows, so MigraDoc repeats them
            // when a long group crosses a page.
            var table = new Table
            {
                Borders = { Width = 0.5 }
            };

            // The widths are 3 + 11 + 3 = 17cm. Cells 0 and 1 are merged in both rows, so the
            // message and the label get 14cm, and column 2 holds the count and the number.
            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(11));
            table.AddColumn(Unit.FromCentimeter(3));


            var row = table.AddRow();
            row.Shading.Color = Colors.LightGray;
            // The border between the two grey rows is hidden so they read as one heading block.
            row.Borders.Bottom.Visible = false;
            row.HeadingFormat = true;

            var cell = row.Cells[0];
            cell.MergeRight = 1;
            cell.AddParagraph(str1);
            cell.Format.Font.Bold = true;



            cell = row.Cells[2];
            cell.AddParagraph("Liczba błędów: " + count.ToString());
            cell.Borders.Bottom.Visible = false;
            cell.Format.Font.Bold = true;

            // AddSimplifiedData writes its entries into the first cell of this row, after the
            // "błędne obiekty:" label.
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
        /// Generuje sekcje dla raportu uporządkowanego.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pdfDocument"></param>
        /// <param name="errorList"></param>
        /// <param name="header0"></param>
        /// <param name="header1"></param>
        /// <returns></returns>
        private Section GenerateOrderedRaportSection<T>(Document pdfDocument, List<T> errorList, string header0, string header1) where T: IRaportTextInterface
        {
            // By-object layout: errors are grouped by IdIIP, so each object gets one table listing
            // every message raised for it. The filter test is DoGenerate on the type name.
            if (!filter.DoGenerate(header0)) return null;
            Section newSection = GenerateSectionHeader(header0, header1, pdfDocument);
            if (errorList.Count > 0)
            {
                // IdIIP is the dictionary key and must not be null. An object's messages keep the
                // order they have in the sorted list.
                Dictionary<string, ErrorData> ObjectDict = new Dictionary<string, ErrorData>();
                foreach (T error in errorList)
                {
                    string idIIP = error.IdIIP;
                    if (ObjectDict.ContainsKey(idIIP))
                    {
                        ObjectDict[idIIP].errorNames.Add(error.SzczegolyBledu);
                    }
                    else
                    {
                        ObjectDict.Add(idIIP, new ErrorData());
                        ObjectDict[idIIP].errorNames.Add(error.SzczegolyBledu);
                        ObjectDict[idIIP].mapPath = "";
                        // The table title is the IdRaport of the object's first error. mapPath
                        // stays empty, so GenerateTableByObject lays the messages across the full
                        // table width.
                        ObjectDict[idIIP].objName = error.IdRaport;

                    }
                }
                foreach (var objPair in ObjectDict)
                {
                    Table table = GenerateTableByObject(objPair.Value.objName, objPair.Value);
                    // KeepWith keeps the title row on the same page as the row after it. The empty
                    // paragraph after each table adds space before the next object.
                    table.Rows[0].KeepWith = 1;
                    newSection.Add(table);
                    newSection.AddParagraph();
                }
            }
            else
            {
                Paragraph paragraph = newSection.AddParagraph();
                paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
            }
            return newSection;
        }

        /// <summary>
        /// Genenruje sekcje do raportu uporządkowanego z mapą.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="pdfDocument"></param>
        /// <param name="errorList"></param>
        /// <param name="header0"></param>
        /// <param name="header1"></param>
        /// <returns></returns>
        private Section GenerateOrderedRaportMapSection<T, K>(Document pdfDocument, List<T> errorList, string header0, string header1) where T : IRaportMapInterface where K : EGB_ReferencyjnyObiektPrzestrzenny
        {
            // Caps how many maps one section renders. The counter is checked only when a new
            // object is met, and objects found once the cap is passed get a table without a map.
            int maxMaps = 10;
            int numberOfMaps = 0;
            // Maps here draw on the map field, which must already exist; CreateErrorsReportByObjects
            // and CreateErrorsReportByObjectsSplitToParts create it.
            if (!filter.DoGenerate(header0)) return null;
            Section newSection = GenerateSectionHeader(header0, header1, pdfDocument);
            if (errorList.Count > 0)
            {
                Dictionary<string, ErrorData> ObjectDict = new Dictionary<string, ErrorData>();
                foreach (T error in errorList)
                {
                    string idIIP = error.IdIIP;
                    if (ObjectDict.ContainsKey(idIIP))
                    {
                        // Each message line carries the error number, the message, the note, the
                        // faulty attributes and their values, with BRAK for blank values, and ends
                        // with a line break.
                        ObjectDict[idIIP].errorNames.Add
                            (
                                "[Nr błędu " + error.NrBledu.ToString() + "] " + error.SzczegolyBledu + "\n(" + error.Uwagi + " [błędne wartości " + error.BledneAtrybuty + ": " + (string.IsNullOrWhiteSpace(error.BledneWartosci) ? "BRAK" : error.BledneWartosci) + "])" + "\n"
                            );
                    }
                    else
                    {
                        ObjectDict.Add(idIIP, new ErrorData());
                        ObjectDict[idIIP].errorNames.Add
                            (
                                "[Nr błędu " + error.NrBledu.ToString() + "] " + error.SzczegolyBledu + "\n(" + error.Uwagi + " [błędne wartości " + error.BledneAtrybuty + ": " + (string.IsNullOrWhiteSpace(error.BledneWartosci) ? "BRAK" : error.BledneWartosci) + "])" + "\n"
                            );
                        // errorNr records the number of the object's first error.
                        ObjectDict[idIIP].errorNr = error.NrBledu.ToString();
                        // A map is attempted only for the first error of an object, and only when
                        // all of these hold: maps are enabled for the type, the cap allows it, and
                        // the error has at least one geometry.
                        if (filter.DoGenerateMap(header0) && numberOfMaps <= maxMaps && error.Geom != null && error.Geom.Count > 0)
                        {
                            string path = MapRenderer.RenderWrapper.GenerateRandomTempFileName();
                            // The path is registered at once, so CreateDocument removes the file
                            // only after rendering the PDF that embeds it.
                            tempFileList.Add(path);
                            // The error's geometry is turned into WKT and parsed into a SharpMap
                            // geometry, whose envelope positions the view on the object.
                            map.ZoomToBox(SharpMap.Converters.WellKnownText.GeometryFromWKT.Parse(error.Geom.ToWKT()).EnvelopeInternal);
                            map.Size = new System.Drawing.Size(300, 300);
                            // The output is then fixed at 300×300 pixels and a 1:500 scale. The
                            // envelope from the previous step places the view, and the fixed scale
                            // decides how much ground is shown.
                            map.MapScale = 500;
                            // GenerateMarkedLayers builds a highlighted vector layer and a label
                            // layer for the faulty object. GenericBlednyObiekt must be a
                            // FeatureMember, or the cast throws.
                            MapRenderer.Layers layers = MapRenderer.SytaVio2SharpMap.GenerateMarkedLayers((FeatureMember)error.GenericBlednyObiekt, "Wyroznione", 1);
                            map.Layers.Add(layers.vectorLayer);
                            map.Layers.Add(layers.labelLayer);
                            // The bitmap is disposed as soon as it is saved. Only the file is
                            // kept, because MigraDoc reads it by path.
                            using (var image = map.GetMap())
                            {
                                image.Save(path); 
                            }
                            ObjectDict[idIIP].mapPath = path;
                            // Removing both highlight layers returns the shared map to its base
                            // layers, so the next object's map shows only its own highlight.
                            map.Layers.Remove(layers.vectorLayer);
                            map.Layers.Remove(layers.labelLayer);
                            numberOfMaps++;
                        }
                        else
                        {
                            ObjectDict[idIIP].mapPath = "";
                        }
                        ObjectDict[idIIP].objName = error.IdRaport;
                    }
                }
                int progress = 0;
                // One table per object is added, in dictionary enumeration order. Progress
                // advances per object but is reported against the number of errors.
                foreach (var objPair in ObjectDict)
                {
                    Table table = GenerateTableByObject(objPair.Value.objName, objPair.Value);
                    table.Rows[0].KeepWith = 1;
                    newSection.Add(table);
                    newSection.AddParagraph();
                    progress++;
                    UpdatePartialProgress(new RaportProgressArgs(progress, errorList.Count, header0));
                }
            }
            else
            {
                Paragraph paragraph = newSection.AddParagraph();
                paragraph.AddFormattedText("Nie stwierdzono błędów w tej kategori.");
            }
            return newSection;
        }

        /// <summary>
        /// Tworzy raport uporządkowany.
        /// </summary>
        /// <returns> Obiekt strumienia z plikiem raportu</returns>
        public MemoryStream CreateErrorsReportByObjects()
        {
            done = 0;
            // The shared map is built once from all the manager's features and reused by every map
            // section in this run. It must exist before the first GenerateOrderedRaportMapSection
            // call.
            map = MapRenderer.SytaVio2SharpMap.GenerateEGBLayers(gmlManager.GetFeatures()).GenerateMapObject();
            Document pdfDocument = DocumentParameters(new Document(), 9, 14);
            FillLists();
            pdfDocument = InitializeErrorsRaport(pdfDocument);
            GenerateFirstPage(pdfDocument);

            //=========================================EGB_Dokument
            GenerateOrderedRaportSection(pdfDocument, dokumentError, "BT_Dokument", "Kontrola poprawności dokumentów");
            UpdateProgress("Generacja BT_Dokument Ukończona");
            dokumentError.Clear();
            //===========================================EGB_Adres
            GenerateOrderedRaportSection(pdfDocument, adresError, "EGB_Adres", "Kontrola poprawności adresów");
            UpdateProgress("Generacja EGB_Adres Ukończona");
            adresError.Clear();
            //===========================================EGB_ArkuszEwidencyjny
            GenerateOrderedRaportSection(pdfDocument, arkuszError, "EGB_ArkuszEwidencyjny", "Kontrola poprawności arkuszy ewidencyjnych");
            UpdateProgress("Generacja EGB_ArkuszEwidencyjny Ukończona");
            arkuszError.Clear();
            //===========================================EGB_BlokBudynku
            GenerateOrderedRaportSection(pdfDocument, blokbudError, "EGB_BlokBudynku", "Kontrola poprawności bloków budynku");
            UpdateProgress("Generacja EGB_BlokBudynku Ukończona");
            blokbudError.Clear();
            //===========================================EGB_Budynek
            GenerateOrderedRaportMapSection<ER_Budynek, EGB_Budynek>(pdfDocument, budError, "EGB_Budynek", "Kontrola poprawności budynków");
            UpdateProgress("Generacja EGB_Budynek Ukończona");
            budError.Clear();
            //=========================================EGB_DzialkaEwidencyjna
            GenerateOrderedRaportMapSection<ER_DzialkaEwidencyjna, EGB_DzialkaEwidencyjna>(pdfDocument, dzialkaError, "EGB_DzialkaEwidencyjna", "Kontrola poprawności działek ewidencyjnych");
            UpdateProgress("Generacja EGB_DzialkaEwidencyjna Ukończona");
            dzialkaError.Clear();
            //=========================================EGB_Dzierżawa
            GenerateOrderedRaportSection(pdfDocument, dzierzawaError, "EGB_Dzierzawa", "Kontrola poprawności dzierżaw");
            UpdateProgress("Generacja EGB_Dzierzawa Ukończona");
            dzierzawaError.Clear();
            //=========================================EGB_Instytucja
            GenerateOrderedRaportSection(pdfDocument, instytucjaError, "EGB_Instytucja", "Kontrola poprawności instytucji");
            UpdateProgress("Generacja EGB_Instytucja Ukończona");
            instytucjaError.Clear();
            //=========================================EGB_JednostkaEwidencyjna
            GenerateOrderedRaportSection(pdfDocument, jedewidError, "EGB_JednostkaEwidencyjna", "Kontrola poprawności jednostek ewidencyjnych");
            UpdateProgress("Generacja EGB_JednostkaEwidencyjna Ukończona");
            jedewidError.Clear();
            //=========================================EGB_JednostkaRejestrowaBudynkow
            GenerateOrderedRaportSection(pdfDocument, jedRejBudError, "EGB_JednostkaRejestrowaBudynkow", "Kontrola poprawności jednostek rejestrowych");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaBudynkow Ukończona");
            jedRejBudError.Clear();
            //=========================================EGB_JednostkaRejestrowaGruntow
            GenerateOrderedRaportSection(pdfDocument, jedRejGruError, "EGB_JednostkaRejestrowaGruntow", "Kontrola poprawności jednostek rejestrowych");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaGruntow Ukończona");
            jedRejGruError.Clear();
            //=========================================EGB_JednostkaRejestrowaLokali
            GenerateOrderedRaportSection(pdfDocument, jedRejLokError, "EGB_JednostkaRejestrowaLokali", "Kontrola poprawności jednostek rejestrowych");
            UpdateProgress("Generacja EGB_JednostkaRejestrowaLokali Ukończona");
            jedRejLokError.Clear();
            //=========================================EGB_Klasouzytek
            GenerateOrderedRaportSection(pdfDocument, klasouzytekError, "EGB_Klasouzytek", "Kontrola poprawności klasoużytków");
            UpdateProgress("Generacja EGB_Klasouzytek Ukończona");
            klasouzytekError.Clear();
            //======================================EGB_KonturKlasyfikacyjny
            GenerateOrderedRaportMapSection<ER_KonturKlasyfikacyjny, EGB_KonturKlasyfikacyjny>(pdfDocument, kontKlasError, "EGB_KonturKlasyfikacyjny", "Kontrola poprawności konturów klasyfikacyjnych");
            UpdateProgress("Generacja EGB_KonturKlasyfikacyjny Ukończona");
            kontKlasError.Clear();
            //=====================================EGB_KonturUzytkuGruntowego
            GenerateOrderedRaportMapSection<ER_KonturUzytkuGruntowego, EGB_KonturUzytkuGruntowego>(pdfDocument, kontUzyError, "EGB_KonturUzytkuGruntowego", "Kontrola poprawności konturów użytków gruntowych");
            UpdateProgress("Generacja EGB_KonturUzytkuGruntowego Ukończona");
            kontUzyError.Clear();
            //=======================================EGB_LokalSamodzielny
            GenerateOrderedRaportSection(pdfDocument, lokalError, "EGB_LokalSamodzielny", "Kontrola poprawności lokali");
            UpdateProgress("Generacja EGB_LokalSamodzielny Ukończona");
            lokalError.Clear();
            //======================================EGB_Malzenstwo
            GenerateOrderedRaportSection(pdfDocument, malzenstwoError, "EGB_Malzenstwo", "Kontrola poprawności małżeństw");
            UpdateProgress("Generacja EGB_Malzenstwo Ukończona");
            malzenstwoError.Clear();
            //======================================EGB_ObiektTrwaleZwiazanyZBudynkiem
            GenerateOrderedRaportSection(pdfDocument, obiektTrwalyError, "EGB_ObiektTrwaleZwiazanyZBudynkiem", "Kontrola poprawności obektów związanych z budynkiem");
            UpdateProgress("Generacja EGB_ObiektTrwaleZwiazanyZBudynkiem Ukończona");
            obiektTrwalyError.Clear();
            //======================================EGB_ObrebEwidencyjny
            GenerateOrderedRaportSection(pdfDocument, obrebError, "EGB_ObrebEwidencyjny", "Kontrola poprawności obrębów ewidencyjnych");
            UpdateProgress("Generacja EGB_ObrebEwidencyjny Ukończona");
            obrebError.Clear();
            //======================================EGB_OperatTechniczny
            GenerateOrderedRaportSection(pdfDocument, operatError, "EGB_OperatTechniczny", "Kontrola poprawności operatów technicznych");
            UpdateProgress("Generacja EGB_OperatTechniczny Ukończona");
            operatError.Clear();
            //======================================EGB_OsobaFizyczna
            GenerateOrderedRaportSection(pdfDocument, osobaError, "EGB_OsobaFizyczna", "Kontrola poprawności osób fizycznych");
            UpdateProgress("Generacja EGB_OsobaFizyczna Ukończona");
            osobaError.Clear();
            //======================================EGB_PodmiotGrupowy
            GenerateOrderedRaportSection(pdfDocument, podmGrupError, "EGB_PodmiotGrupowy", "Kontrola poprawności podmiotów grupowych");
            UpdateProgress("Generacja EGB_PodmiotGrupowy Ukończona");
            podmGrupError.Clear();
            //======================================EGB_PomieszczeniePrzynalezneDoLokalu
            GenerateOrderedRaportSection(pdfDocument, pomieszczenieError, "EGB_PomieszczeniePrzynalezneDoLokalu", "Kontrola poprawności pomieszczeń przynależnych do lokalu");
            UpdateProgress("Generacja EGB_PomieszczeniePrzynalezneDoLokalu Ukończona");
            pomieszczenieError.Clear();
            //======================================EGB_PunktGraniczny //+Mapa
            GenerateOrderedRaportMapSection<ER_PunktGraniczny, EGB_PunktGraniczny>(pdfDocument, granicznikError, "EGB_PunktGraniczny", "Kontrola poprawności punktów granicznych");
            UpdateProgress("Generacja EGB_PunktGraniczny Ukończona");
            granicznikError.Clear();
            //======================================EGB_UdzialDzierzawy
            GenerateOrderedRaportSection(pdfDocument, udzialDzierError, "EGB_UdzialDzierzawy", "Kontrola poprawności udziałów dzierżawy");
            UpdateProgress("Generacja EGB_UdzialDzierzawy Ukończona");
            udzialDzierError.Clear();
            //=====================================EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST
            GenerateOrderedRaportSection(pdfDocument, udzialGospError, "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego");
            UpdateProgress("Generacja EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST Ukończona");
            udzialGospError.Clear();
            //======================================EGB_UdzialWeWladaniuNieruchomosciaSPLubJST
            GenerateOrderedRaportSection(pdfDocument, udzialWladError, "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego");
            UpdateProgress("Generacja EGB_UdzialWeWladaniuNieruchomosciaSPLubJST Ukończona");
            udzialWladError.Clear();
            //======================================EGB_UdzialWlasnosci
            GenerateOrderedRaportSection(pdfDocument, udzialWlasError, "EGB_UdzialWlasnosci", "Kontrola poprawności udziałów własności");
            UpdateProgress("Generacja EGB_UdzialWlasnosci Ukończona");
            udzialWlasError.Clear();
            //======================================EGB_ZarzadSpolkiWspolnotyGruntowej
            GenerateOrderedRaportSection(pdfDocument, zarzadError, "EGB_ZarzadSpolkiWspolnotyGruntowej", "Kontrola poprawności zarządu spółki wspólnoty gruntowej");
            UpdateProgress("Generacja EGB_ZarzadSpolkiWspolnotyGruntowej Ukończona");
            zarzadError.Clear();
            //======================================EGB_Zmiana
            GenerateOrderedRaportSection(pdfDocument, zmianaError, "EGB_Zmiana", "Kontrola poprawności zamiany");
            UpdateProgress("Generacja EGB_Zmiana Ukończona");
            zmianaError.Clear();
            //======================================Generacja schemat XSD
            GenerateDetailedSectionXsd(pdfDocument, xsdError);
            UpdateProgress("Genaracja XSD Ukończona.");
            xsdError.Clear();
            if (otherErrors.Count > 0)
            {
                GenerateDetailedSectionOther(pdfDocument, otherErrors);
                UpdateProgress("Generacja pozostałych błędów ukończona.");
            }
            otherErrors.Clear();
            // The map is disposed on this normal path before rendering. CreateDocument then
            // renders the PDF and deletes the temporary images.
            map.Dispose();
            return CreateDocument(pdfDocument);
        }

        /// <summary>
        /// Tworzy raport uporządkowany - podzielony na mniejsze chunki
        /// </summary>
        /// <returns> Obiekt strumienia z plikiem raportu</returns>
        public MemoryStream CreateErrorsReportByObjectsSplitToParts(RaportPart part)
        {
            // Writes a single block, chosen by part, into a document that has the header, footer
            // and margins but no title page or contents.
            done = 0;
            Document pdfDocument = DocumentParameters(new Document(), 9, 14);
            FillLists();
            // The map is built for every part, including parts that draw no map. The finally block
            // disposes it even when a block throws.
            map = MapRenderer.SytaVio2SharpMap.GenerateEGBLayers(gmlManager.GetFeatures()).GenerateMapObject();
            try
            {
                pdfDocument = InitializeErrorsRaport(pdfDocument);
                // Only the building and boundary-point parts use the by-object layout with maps.
                // Every other type uses the grouped layout of GenerateSimplifiedSectionZsin, and
                // XSD and other errors use their row-per-error sections.
                switch (part)
                {
                    // A part that no case matches leaves the document with only its empty section,
                    // header and footer.
                    default:
                        break;
                    case RaportPart.BT_Dokument:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje BT_Dokument"));
                        GenerateSimplifiedSectionZsin(pdfDocument, dokumentError, "BT_Dokument", "Kontrola poprawności dokumentów");
                        dokumentError.Clear();
                        break;
                    case RaportPart.EGB_Adres:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Adres"));
                        GenerateSimplifiedSectionZsin(pdfDocument, adresError, "EGB_Adres", "Kontrola poprawności adresów");
                        adresError.Clear();
                        break;
                    case RaportPart.EGB_ArkuszEwidencyjny:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ArkuszEwidencyjny"));
                        GenerateSimplifiedSectionZsin(pdfDocument, arkuszError, "EGB_ArkuszEwidencyjny", "Kontrola poprawności arkuszy ewidencyjnych");
                        arkuszError.Clear();
                        break;
                    case RaportPart.EGB_BlokBudynku:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_BlokBudynku"));
                        GenerateSimplifiedSectionZsin(pdfDocument, blokbudError, "EGB_BlokBudynku", "Kontrola poprawności bloków budynku");
                        blokbudError.Clear();
                        break;
                    case RaportPart.EGB_Budynek:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Budynek"));
                        // Building errors get the by-object layout here, which draws maps from the
                        // shared map built above, within the map cap.
                        GenerateOrderedRaportMapSection<ER_Budynek, EGB_Budynek>(pdfDocument, budError, "EGB_Budynek", "Kontrola poprawności budynków");
                        budError.Clear();
                        break;
                    case RaportPart.EGB_DzialkaEwidencyjna:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_DzialkaEwidencyjna"));
                        GenerateSimplifiedSectionZsin(pdfDocument, dzialkaError, "EGB_DzialkaEwidencyjna", "Kontrola poprawności działek ewidencyjnych");
                        dzialkaError.Clear();
                        break;
                    case RaportPart.EGB_Dzierzawa:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Dzierzawa"));
                        GenerateSimplifiedSectionZsin(pdfDocument, dzierzawaError, "EGB_Dzierzawa", "Kontrola poprawności dzierżaw");
                        dzierzawaError.Clear();
                        break;
                    case RaportPart.EGB_Instytucja:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Instytucja"));
                        GenerateSimplifiedSectionZsin(pdfDocument, instytucjaError, "EGB_Instytucja", "Kontrola poprawności instytucji");
                        instytucjaError.Clear();
                        break;
                    case RaportPart.EGB_JednostkaEwidencyjna:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaEwidencyjna"));
                        GenerateSimplifiedSectionZsin(pdfDocument, jedewidError, "EGB_JednostkaEwidencyjna", "Kontrola poprawności jednostek ewidencyjnych");
                        jedewidError.Clear();
                        break;
                    case RaportPart.EGB_JednostkaRejestrowaBudynkow:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaRejestrowaBudynkow"));
                        GenerateSimplifiedSectionZsin(pdfDocument, jedRejBudError, "EGB_JednostkaRejestrowaBudynkow", "Kontrola poprawności jednostek rejestrowych");
                        jedRejBudError.Clear();
                        break;
                    case RaportPart.EGB_JednostkaRejestrowaGruntow:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaRejestrowaGruntow"));
                        GenerateSimplifiedSectionZsin(pdfDocument, jedRejGruError, "EGB_JednostkaRejestrowaGruntow", "Kontrola poprawności jednostek rejestrowych");
                        jedRejGruError.Clear();
                        break;
                    case RaportPart.EGB_JednostkaRejestrowaLokali:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_JednostkaRejestrowaLokali"));
                        GenerateSimplifiedSectionZsin(pdfDocument, jedRejLokError, "EGB_JednostkaRejestrowaLokali", "Kontrola poprawności jednostek rejestrowych");
                        jedRejLokError.Clear();
                        break;
                    case RaportPart.EGB_Klasouzytek:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Klasouzytek"));
                        GenerateSimplifiedSectionZsin(pdfDocument, klasouzytekError, "EGB_Klasouzytek", "Kontrola poprawności klasoużytków");
                        klasouzytekError.Clear();
                        break;
                    case RaportPart.EGB_KonturKlasyfikacyjny:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_KonturKlasyfikacyjny"));
                        GenerateSimplifiedSectionZsin(pdfDocument, kontKlasError, "EGB_KonturKlasyfikacyjny", "Kontrola poprawności konturów klasyfikacyjnych");
                        kontKlasError.Clear();
                        break;
                    case RaportPart.EGB_KonturUzytkuGruntowego:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_KonturUzytkuGruntowego"));
                        GenerateSimplifiedSectionZsin(pdfDocument, kontUzyError, "EGB_KonturUzytkuGruntowego", "Kontrola poprawności użytków gruntowych");
                        kontUzyError.Clear();
                        break;
                    case RaportPart.EGB_LokalSamodzielny:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_LokalSamodzielny"));
                        GenerateSimplifiedSectionZsin(pdfDocument, lokalError, "EGB_LokalSamodzielny", "Kontrola poprawności lokali");
                        lokalError.Clear();
                        break;
                    case RaportPart.EGB_Malzenstwo:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Malzenstwo"));
                        GenerateSimplifiedSectionZsin(pdfDocument, malzenstwoError, "EGB_Malzenstwo", "Kontrola poprawności małżeństw");
                        malzenstwoError.Clear();
                        break;
                    case RaportPart.EGB_ObiektTrwaleZwiazanyZBudynkiem:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ObiektTrwaleZwiazanyZBudynkiem"));
                        GenerateSimplifiedSectionZsin(pdfDocument, obiektTrwalyError, "EGB_ObiektTrwaleZwiazanyZBudynkiem", "Kontrola poprawności obektów związanych z budynkiem");
                        obiektTrwalyError.Clear();
                        break;
                    case RaportPart.EGB_ObrebEwidencyjny:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ObrebEwidencyjny"));
                        GenerateSimplifiedSectionZsin(pdfDocument, obrebError, "EGB_ObrebEwidencyjny", "Kontrola poprawności obrębów ewidencyjnych");
                        obrebError.Clear();
                        break;
                    case RaportPart.EGB_OperatTechniczny:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_OperatTechniczny"));
                        GenerateSimplifiedSectionZsin(pdfDocument, operatError, "EGB_OperatTechniczny", "Kontrola poprawności operatów technicznych");
                        operatError.Clear();
                        break;
                    case RaportPart.EGB_OsobaFizyczna:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_OsobaFizyczna"));
                        GenerateSimplifiedSectionZsin(pdfDocument, osobaError, "EGB_OsobaFizyczna", "Kontrola poprawności osób fizycznych");
                        osobaError.Clear();
                        break;
                    case RaportPart.EGB_PodmiotGrupowy:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_PodmiotGrupowy"));
                        GenerateSimplifiedSectionZsin(pdfDocument, podmGrupError, "EGB_PodmiotGrupowy", "Kontrola poprawności podmiotów grupowych");
                        podmGrupError.Clear();
                        break;
                    case RaportPart.EGB_PomieszczeniePrzynalezneDoLokalu:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_PomieszczeniePrzynalezneDoLokalu"));
                        GenerateSimplifiedSectionZsin(pdfDocument, pomieszczenieError, "EGB_PomieszczeniePrzynalezneDoLokalu", "Kontrola poprawności pomieszczeń przynależnych do lokalu");
                        pomieszczenieError.Clear();
                        break;
                    case RaportPart.EGB_PunktGraniczny:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_PunktGraniczny"));
                        // Boundary points are the other part drawn with maps from the shared map,
                        // one per new object up to the cap.
                        GenerateOrderedRaportMapSection<ER_PunktGraniczny, EGB_PunktGraniczny>(pdfDocument, granicznikError, "EGB_PunktGraniczny", "Kontrola poprawności punktów granicznych");
                        granicznikError.Clear();
                        break;
                    case RaportPart.EGB_UdzialDzierzawy:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialDzierzawy"));
                        GenerateSimplifiedSectionZsin(pdfDocument, udzialDzierError, "EGB_UdzialDzierzawy", "Kontrola poprawności udziałów dzierżawy");
                        udzialDzierError.Clear();
                        break;
                    case RaportPart.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST"));
                        GenerateSimplifiedSectionZsin(pdfDocument, udzialGospError, "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "Kontrola poprawności udziałów gospodarowania nieruchomością SP lub jednostki samorządu terytorialnego");
                        udzialGospError.Clear();
                        break;
                    case RaportPart.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialWeWladaniuNieruchomosciaSPLubJST"));
                        GenerateSimplifiedSectionZsin(pdfDocument, udzialWladError, "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "Kontrola poprawności udziałów władania nieruchomością SP lub jednostki samorządu terytorialnego");
                        udzialWladError.Clear();
                        break;
                    case RaportPart.EGB_UdzialWlasnosci:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_UdzialWlasnosci"));
                        GenerateSimplifiedSectionZsin(pdfDocument, udzialWlasError, "EGB_UdzialWlasnosci", "Kontrola poprawności udziałów własności");
                        udzialWlasError.Clear();
                        break;
                    case RaportPart.EGB_ZarzadSpolkiWspolnotyGruntowej:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_ZarzadSpolkiWspolnotyGruntowej"));
                        GenerateSimplifiedSectionZsin(pdfDocument, zarzadError, "EGB_ZarzadSpolkiWspolnotyGruntowej", "Kontrola poprawności zarządu spółki wspólnoty gruntowej");
                        zarzadError.Clear();
                        break;
                    case RaportPart.EGB_Zmiana:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje EGB_Zmiana"));
                        GenerateSimplifiedSectionZsin(pdfDocument, zmianaError, "EGB_Zmiana", "Kontrola poprawności zamiany");
                        zmianaError.Clear();
                        break;
                    case RaportPart.XSD:
                        UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje błędów XSD."));
                        GenerateDetailedSectionXsd(pdfDocument, xsdError);
                        xsdError.Clear();
                        break;
                    case RaportPart.Bledy_Inne:
                        if (otherErrors.Count > 0)
                        {
                            UpdateProgress(new RaportProgressArgs(0, 1, "Rozpoczęto Generacje pozostałych błędów."));
                            GenerateDetailedSectionOther(pdfDocument, otherErrors);
                        }
                        // Only the chosen part's list is cleared here. The other lists keep their
                        // entries until the next FillLists.
                        otherErrors.Clear();
                        break;
                }
            }
            finally
            {
                // Disposes the map whether the chosen block succeeded or threw. The
                // null-conditional covers a map that was never assigned.
                map?.Dispose();
            }
            return CreateDocument(pdfDocument);
        }
        /// <summary>
        /// Per-object record used by the by-object sections. It holds the title text, an optional
        /// map image path (empty means no map), the first error's number and all message lines.
        /// </summary>
        class ErrorData
        {
            public string objName;
            public string mapPath;
            public string errorNr;
            public List<string> errorNames = new List<string>();
        }
        /// <summary>
        /// Builds the table for one object: a grey title row with the error count, then the
        /// messages beside an optional map, three messages per cell.
        /// </summary>
        private Table GenerateTableByObject(string objName, ErrorData errorData)
        {
            Table table = new Table();
            table.Borders.Width = 0.5;
            // The widths are 2 + 8 + 4 + 3 = 17cm. With a map, columns 0 and 1 (10cm) hold the
            // 95mm image and columns 2 and 3 (7cm) hold the first messages. Without a map, the
            // messages span all 17cm.
            table.AddColumn("2cm");
            table.AddColumn("8cm");
            table.AddColumn("4cm");
            table.AddColumn("3cm");
            var row = table.AddRow();
            row.Shading.Color = Colors.LightGray;

            var cell = row.Cells[0];
            // The title spans columns 0 to 2, and the count sits alone in column 3.
            cell.MergeRight = 2;
            cell.AddParagraph(objName);
            cell.Format.Font.Bold = true;

            cell = row.Cells[3];
            cell.AddParagraph("Liczba błędów: " + errorData.errorNames.Count.ToString());
            cell.Format.Font.Bold = true;

            row = table.AddRow();
            // An empty or null mapPath means no image. The messages then start in a cell merged
            // across all four columns.
            if (!string.IsNullOrEmpty(errorData.mapPath))
            {
                cell = row.Cells[0];
                cell.MergeRight = 1;
                Image image = cell.AddImage(errorData.mapPath);
                cell.Shading.Color = Colors.White;
                image.Width = "95mm";
                image.LockAspectRatio = true;
                cell.Format.Alignment = ParagraphAlignment.Center;
                cell = row.Cells[2];
                cell.MergeRight = 1;
            }
            else
            {
                cell = row.Cells[0];
                cell.MergeRight = 3;
            }
            // errorCount counts the messages in the current cell, while i numbers the messages
            // across the whole object.
            int errorCount = 0;
            int i = 1;
            foreach (var error in errorData.errorNames)
            {
                // After three messages a new full-width row is started, with the borders between
                // rows removed. For example, with a map and 7 messages, 1 to 3 sit beside the map,
                // 4 to 6 in the next row and 7 in the row after.
                if (errorCount >= 3)
                {
                    errorCount = 0;
                    cell.Borders.Bottom.Width = 0;
                    cell = table.AddRow().Cells[0];
                    cell.Borders.Bottom.Width = 0;
                    cell.Borders.Top.Width = 0;
                    cell.MergeRight = 3;
                }
                cell.AddParagraph(i.ToString() + ".   " + error).Format.SpaceAfter = Unit.FromCentimeter(0.25);
                errorCount++;
                i++;
            }
            // The last cell used gets its bottom border back, closing the table.
            cell.Borders.Bottom.Width = 0.5;
            return table;
        }
        /// <summary>
        /// Advances the run counter and passes done, max and the text to the RaportProgressArgs
        /// overload of UpdateProgress.
        /// </summary>
        private void UpdateProgress(string text = null)
        {
            done++;
            UpdateProgress(new RaportProgressArgs(done, max, text));
        }
        /// <summary>
        /// Creates no section. It appends the title, bookmark and subheading to the last section,
        /// so all blocks follow one another in the one section.
        /// </summary>
        private Section GenerateSectionHeader(string obiekt, string header, Document pdfDocument)
        {
            Section newSection = pdfDocument.LastSection;
            Paragraph paragraph = newSection.AddParagraph(obiekt, "TYTUL");
            // The bookmark name equals the title text, and this is the target of the contents
            // hyperlinks and page references.
            paragraph.AddBookmark(obiekt);
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.OutlineLevel = OutlineLevel.Level1;
            newSection.AddParagraph(header).Format.SpaceAfter = "0.5cm";
            return newSection;

        }
        /// <summary>
        /// Tworzy listę obiektów danego typu, które będą użyte przy generowaniu mapy.
        /// </summary>
        /// <param name="dzialki"></param>
        /// <param name="objects"></param>
        /// <returns></returns>
        private List<IGeom> FillMapObjectList(FeatureCollection dzialki, List<IGeom> objects)
        {
            // Collects the context features drawn around the given parcels. It adds them to
            // objects in place and returns that same list, which already holds the mapped object.
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                FeatureCollection ids_ZgloszDokuActual_Dzialki;
                List<IGeom> filterGeomObjects;
                foreach (GM_Object innerPolygon in dzialka.Geom)

                {
                    // For each polygon of the parcel, contours of both kinds that the manager
                    // returns for the polygon's bounding box are added once each, with
                    // List.Contains keeping out duplicates.
                    foreach (EGB_KonturKlasyfikacyjny konturKlasyfikacyjny in gmlManager.GetFeatures<EGB_KonturKlasyfikacyjny>(innerPolygon.Bound, true).Values)
                    {
                        if (!objects.Contains(konturKlasyfikacyjny))
                        {
                            objects.Add(konturKlasyfikacyjny);
                        }
                    }
                    foreach (EGB_KonturUzytkuGruntowego uzytek in gmlManager.GetFeatures<EGB_KonturUzytkuGruntowego>(innerPolygon.Bound, true).Values)
                    {
                        if (!objects.Contains(uzytek))
                        {
                            objects.Add(uzytek);
                        }
                    }
                }

                // Buildings that the manager returns for the parcel are added once each.
                foreach (EGB_Budynek budynek in gmlManager.GetFeatures<EGB_Budynek>(dzialka, true).Values)
                {
                    if (!objects.Contains(budynek))
                    {
                        objects.Add(budynek);
                    }
                }

                // Collects the parcels returned for each of this parcel's boundary points and adds
                // those not yet listed, skipping nulls.
                ids_ZgloszDokuActual_Dzialki = new FeatureCollection();
                if (dzialka.PunktGranicyDzialki.Count > 0)
                {
                    foreach (EGB_PunktGraniczny punktGr in dzialka.PunktGranicyDzialki)
                    {
                        ids_ZgloszDokuActual_Dzialki.AddRange(gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(punktGr, true), false);
                    }
                }
                if (ids_ZgloszDokuActual_Dzialki.Count > 0)
                {
                    foreach (EGB_DzialkaEwidencyjna dz in ids_ZgloszDokuActual_Dzialki.Values)
                    {
                        if (!objects.Contains(dz) && dz != null)
                        {
                            objects.Add(dz);
                        }
                    }
                }

                // The parcel's boundary points are drawn too. Nulls and points already listed are
                // skipped.
                if (dzialka.PunktGranicyDzialki.Count > 0)

                {
                    foreach (EGB_PunktGraniczny pgr in dzialka.PunktGranicyDzialki)

                    {
                        if (!objects.Contains(pgr) && pgr != null)
                        {
                            objects.Add(pgr);
                        }
                    }
                }

                // Addresses of every building gathered so far are staged in filterGeomObjects when
                // not already in objects. They are appended only after the parcel addresses below.
                filterGeomObjects = new List<IGeom>();
                foreach (IGeom tmp in objects)
                {
                    if (tmp is EGB_Budynek budynek)
                    {
                        if (budynek.AdresBudynku != null)
                        {
                            foreach (EGB_Adres adresBud in budynek.AdresBudynku)
                            {
                                if (!objects.Contains(adresBud))
                                {
                                    filterGeomObjects.Add(adresBud);
                                }
                            }
                        }
                    }
                }
                // Parcel addresses are added directly when the parcel has an address list.
                if (dzialka.AdresDzialki != null)
                {
                    foreach (EGB_Adres adresDzialki in dzialka.AdresDzialki)
                    {
                        if (!objects.Contains(adresDzialki))
                        {
                            objects.Add(adresDzialki);
                        }
                    }
                }
                objects.AddRange(filterGeomObjects);
            }
            return objects;
        }

        /// <summary>
        /// Generuje zdjęcie przekazanego obiektu
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="dzialki"></param>
        /// <returns></returns>
        private string GenMap<T> (T obj, FeatureCollection dzialki) where T : EGB_ReferencyjnyObiektPrzestrzenny
        {
            // Renders one object with its surroundings to a temporary bitmap and returns the file
            // path. The path is registered first, so CreateDocument deletes the file after
            // rendering.
            string path = MapRenderer.RenderWrapper.GenerateRandomTempFileName();
            tempFileList.Add(path);
            // The object is the first entry of the drawn set and also the only entry of the
            // highlight list passed to RenderObjects.
            List<IGeom> objects = new List<IGeom> { obj as IGeom };
            List<T> AditionalObjectToHighlight = new List<T>(1);
            AditionalObjectToHighlight.Add(obj);
            objects = FillMapObjectList(dzialki, objects);
            List<string> bounds = new List<string>();
            double zoom = 1;
            // The framing depends on the object type. Buildings get a WKT bound per geometry with
            // the values 20 and 20 and zoom 0.3. Boundary points get each geometry's bound
            // extended by 30 and zoom 0.7. Other types are framed by the parcels' own WKT list at
            // zoom 1.
            if (obj is EGB_Budynek)
            {
                foreach (GM_Object geom in ((IGeom)obj).Geom)
                {
                    bounds.Add(MapRenderer.RenderWrapper.GenerateWktBound(geom, 20, 20));
                }
                zoom = 0.3;
            }
            else if (obj is EGB_PunktGraniczny)
            {
                foreach (GM_Object geom in ((IGeom)obj).Geom)
                {
                    bounds.Add(MapRenderer.RenderWrapper.ExtendBound(geom.Bound, 30));
                    zoom = 0.7;
                }
            }
            else
            {
                bounds = MapRenderer.RenderWrapper.GenerateWktList(dzialki);
            }
            // This clears only the local parameter; the caller's collection is not changed.
            dzialki = null;
            
            // Renders at 1000×1000 pixels. The bitmap is saved without transparency and disposed,
            // leaving only the file on disk.
            using (System.Drawing.Image image = RenderWrapper.RenderObjects(objects, bounds, AditionalObjectToHighlight, 1000, 1000, true, true, zoom, true, 0, 0))
            {
                RenderWrapper.RemoveTransparencyAndSave((System.Drawing.Bitmap)image, path);
            }
            return path;
        }

        protected override MemoryStream CreateDocument(Document pdfDocument)
        {
            // The base class renders the PDF first. The temporary images are deleted only
            // afterwards, because MigraDoc reads them by path while rendering.
            MemoryStream result = base.CreateDocument(pdfDocument);
            byte[] textDataEmpty = new byte[0];
            foreach (string tempFile in tempFileList)
            {
                // Each file is emptied before it is deleted. Clearing the list afterwards means a
                // later run starts with no stale paths.
                File.WriteAllBytes(tempFile, textDataEmpty);
                File.Delete(tempFile);
            }
            tempFileList.Clear();
            return result;
        }
        /// <summary>
        /// Group record for the simplified sections. a is the error number text of the group's
        /// first error, and b holds the group's entry lines in order.
        /// </summary>
        public class TmpKey
        {
            public string a;
            public List<string> b;
            public TmpKey(string a, List<string> b)
            {
                this.a = a;
                this.b = b;
            }
        }
    }
}
