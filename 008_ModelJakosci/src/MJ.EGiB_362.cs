/*
 * For every entry in udzialyWeWladaniu, the method follows incoming relations to the linked
 * EGB_UdzialWlasnosci and from that object to the linked
 * EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST. It reduces the three objects to a register
 * subgroup code plus five integer codes and tests them against a fixed list of accepted
 * combinations. Entries that match no combination are reported as catalog error 362 through
 * DopiszBlad, and the collected list is returned. Entries missing a required value are not judged
 * at all. A progress notice is raised after every entry, whether it was judged or not.
 */
using System.Collections.Generic;
using System.Data;
using ExControls;
using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using MigracjaDanych;
using Npgsql;
using NpgsqlTypes;

namespace ModelJakosci {
    public partial class MJ {
        /// <summary>
        /// Returns the list r, which holds whatever DopiszBlad appended for failing entries;
        /// addErrors is only passed through to DopiszBlad.
        /// </summary>
        public List<Blad> MJEGiB_362(bool addErrors=true)
        {
            // wsTotal is the number of entries in the dictionary being walked, used as the
            // denominator of the progress notices.
            int wsTotal = udzialyWeWladaniu.Count;
            // Starting at 1 with a post-increment means the first notice reports 1 and the last
            // reports wsTotal.
            int wsDone = 1;
            List<Blad> r = new List<Blad>();
            foreach (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udwladaniu in udzialyWeWladaniu.Values) {

                EGB_UdzialWlasnosci udzialWlasnosci = null;
                // The loop never breaks, so if several incoming relations are EGB_UdzialWlasnosci,
                // the last one enumerated is kept; if there is none, the variable stays null and
                // the entry is skipped below.
                foreach (FeatureMember fm in udwladaniu.IncomingRelations) {
                    if (fm is EGB_UdzialWlasnosci) {
                        udzialWlasnosci = (EGB_UdzialWlasnosci) fm;
                    }
                }
                EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzialGospodarowaniaNieruchomosciaSPLubJST = null;
                // The management share is reached only through the ownership share, again keeping
                // the last match. It may stay null, which is allowed because only some rules need
                // it.
                if (udzialWlasnosci != null) {
                    foreach (FeatureMember fm in udzialWlasnosci.IncomingRelations) {
                        if (fm is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) {
                            udzialGospodarowaniaNieruchomosciaSPLubJST = (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) fm;
                        }
                    }
                }
                // All six values must be present for the entry to be judged; if any is null, no
                // error is raised and only the progress notice fires.
                if (udwladaniu.PodgrupaRej != null &&
                    udwladaniu.RodzajWladania != null &&
                    udwladaniu.PodmiotUdzialuWeWladaniu != null &&
                    udzialWlasnosci != null &&
                    udzialWlasnosci.PodmiotUdzialuWlasnosci != null &&
                    udzialWlasnosci.RodzajPrawa != null
                ) {
                
                    // pp is the dictionary text for the subgroup, which the rules below compare
                    // with dotted codes such as "1.2" or "14.4".
                    string pp=Dictionaries.GetValue(udwladaniu.PodgrupaRej);
                    int? WL=((int) (udwladaniu.RodzajWladania));
                    int? US=null; if (udwladaniu.PodmiotUdzialuWeWladaniu!=null)   US=((int?)udwladaniu.PodmiotUdzialuWeWladaniu.Status);
                    int? SL = ((int) (udzialWlasnosci.RodzajPrawa));
                    int? SW = null; if (udzialWlasnosci.PodmiotUdzialuWlasnosci!=null) SW = ((int?)udzialWlasnosci.PodmiotUdzialuWlasnosci.Status);
                    // SZ and SG stay null when there is no management share or it has no subject.
                    // A lifted comparison of a null int? with a number is false, so any rule
                    // testing SZ or SG cannot match in that case.
                    int? SZ = null; int? SG = null;
                    if (udzialGospodarowaniaNieruchomosciaSPLubJST != null) {
                        SZ = ((int) (udzialGospodarowaniaNieruchomosciaSPLubJST.RodzajUprawnien));
                        if (udzialGospodarowaniaNieruchomosciaSPLubJST.PodmiotUdzialuGZ != null)
                            SG = ((int)udzialGospodarowaniaNieruchomosciaSPLubJST.PodmiotUdzialuGZ.Status);
                    }
                    // Each following if is independent and can only set the flag to true, so the
                    // entry passes when any single rule matches. The order of the rules has no
                    // effect, and a subgroup listed twice, such as "1.4", has alternative rules.
                    bool zgodne = false;
                    if (pp == "1.2"  && SW ==3 && SL==1 && US==7 && WL==3   ){ zgodne = true; }
                    if (pp == "1.3"  && SW ==3 && SL==1 && US==11 && WL==2 && (SG==18 || SG==19) &&
                                                                    SZ==2 ){ zgodne = true; }
                    if (pp == "1.4"  && (SW ==4 || SW ==36 || SW ==37 )&& SL==1 && US==3 && WL==1 ){ zgodne = true; }
                    // This second "1.4" rule needs a management share with SZ 2 and SG 18 or 19,
                    // but it places no condition on WL.
                    if (pp == "1.4"  && SW ==3 && SL==1 && (SG==18 || SG==19 ) && SZ==2 &&
                                                                                (US==1 || US==2 || US==4 || US==6 || US==7 || US==8 || US==9 || US==10 || US==11 || US==12 || US==13 || US==14 || US==15 || US==16 || US==17 || US==23 || US==24 || US==25 || US==26 || US==27 || US==28 || US==29 || US==30 || US==31 || US==32 || US==33 || US==34 || US==35 || US==36 || US==37 || US==38 || US==47 )){ zgodne = true; }

                    // Example: pp "2.2", SW 3, SL 1, US 6 and WL 1 satisfy the "2.2" rule below.
                    // The same values with SW 4 match no "2.2" rule, so the entry gets error 362.
                    if (pp == "2.1"  && SW ==3 && SL==1 && (US==3 || US==2 || US==34 || US==35) && WL==1 ){ zgodne = true; }
                    if (pp == "2.2"  && SW ==3 && SL==1 && US==6 && WL==1 ){ zgodne = true; }
                    if (pp == "2.3"  && SW ==3 && SL==1 && US==23 && WL==1 ){ zgodne = true; }
                    if (pp == "2.4"  && SW ==3 && SL==1 && ( US==15 || US==16 || US==17 || US==24 || US==25||US==26||US==27||US==28||US==29||US==30||US==31||US==38||US==47 ) && WL==1 )
                    { zgodne = true; }

                    if (pp == "4.1"  && (SW ==3 || SW ==36 || SW ==37 )&& SL==1 && US==4 && WL==1 ){ zgodne = true; }
                    // Unlike the second "11.1" rule, this second "4.1" rule consults neither SZ
                    // nor SG, so it can pass without a management share.
                    if (pp == "4.1"  && SW ==4 && SL==1 && (WL==4 || WL==5) && ( US==1 || US==2 || US==3 || US==6 || US==7 || US==8 || US==9 || US==10 || US==11 ||US==12 || US==13 || US==14 || US==15 || US==16 || US==17 || US==23 || US==24 || US==25 || US==26 || US==27 || US==28 || US==29|| US==30 || US==31 || US==32 || US==33 || US==34 || US==35 || US==36 || US==37 || US==38 || US==47) )
                    { zgodne = true; }
                    if (pp == "4.2" && SW == 4 && SL == 1 && US == 12 && WL == 2) { zgodne = true; }
                    if (pp == "5.1"  && SW ==4 && SL==1 && (US==1 || US==2 || US==34 || US==35) && WL==1 ){ zgodne = true; }
                    if (pp == "5.2" && SW == 4 && SL == 1 && US == 15 && WL == 1) { zgodne = true; }
                    if (pp == "5.3" && SW == 4 && SL == 1 && US == 23 && WL == 1) { zgodne = true; }
                    if (pp == "5.4" && SW == 4 && SL == 1 && (US == 6 || US == 8 || US == 9 || US == 10 || US == 16 || US == 17 || US == 24 || US == 25 || US == 26 || US == 27 || US == 28 || US == 29 || US == 30 || US == 31 || US == 38 || US == 47) && WL == 1) { zgodne = true; }

                    if (pp == "11.1"  && (SW ==3 || SW ==4 || SW ==36  )&& SL==1 && US==37 && WL==1 ){ zgodne = true; }
                    // This rule requires SZ 2 but not SG, so a management share whose subject is
                    // missing can still satisfy it.
                    if (pp == "11.1"  && SW ==37 && SL==1 && SZ==2 && (WL==4 || WL==5) &&
                                                                                (US==1 || US==2 || US==3 || US==6 || US==7 || US==8 || US==9 || US==10 || US==11 || US==12 || US==13 || US==14 || US==15 || US==16 || US==17 || US==23 || US==24 || US==25 || US==26 || US==27 || US==28 || US==29 || US==30 || US==31 || US==32 || US==33 || US==34 || US==35 || US==36 || US==37 || US==38 || US==47 )){ zgodne = true; }
                    if (pp == "11.2" && SW == 37 && SL == 1 && US == 13 && WL == 2) { zgodne = true; }
                    if (pp == "12.1" && SW == 37 && SL == 1 && (US == 1 || US == 2 || US == 34 || US == 35)  && WL==1 ) { zgodne = true; }
                    if (pp == "12.2" && SW == 37 && SL == 1 && US == 16 && WL == 1) { zgodne = true; }
                    if (pp == "12.3" && SW == 37 && SL == 1 && US == 23 && WL == 1) { zgodne = true; }
                    if (pp == "12.4" && SW == 37 && SL == 1 && (US == 6 || US == 8 || US == 9 || US == 10 || US == 15 || US == 17 || US == 24 || US == 25 || US == 26 || US == 27 || US == 28 || US == 29 || US == 30 || US == 31 || US == 38 || US == 47) && WL == 1) { zgodne = true; }

                    if (pp == "13.1"  && (SW ==3 || SW ==4 || SW ==37 )&& SL==1 && US==36 && WL==1 ){ zgodne = true; }
                    if (pp == "13.1"  && SW ==36 && SL==1 && (WL==4 || WL==5) &&
                                                                                (US==1 || US==2 || US==3 || US==6 || US==7 || US==8 || US==9 || US==10 || US==11 || US==12 || US==13 || US==14 || US==15 || US==16 || US==17 || US==23 || US==24 || US==25 || US==26 || US==27 || US==28 || US==29 || US==30 || US==31 || US==32 || US==33 || US==34 || US==35 || US==36 || US==37 || US==38 || US==47 )){ zgodne = true; }
                    if (pp == "13.2" && SW == 36 && SL == 1 && US == 14 && WL == 2) { zgodne = true; }
                    if (pp == "14.1" && SW == 36 && SL == 1 && (US == 14 || US == 2 || US == 34 || US == 35) && WL==1 ) { zgodne = true; }
                    if (pp == "14.2" && SW == 36 && SL == 1 && US == 17 && WL == 1) { zgodne = true; }
                    if (pp == "14.3" && SW == 36 && SL == 1 && US == 23 && WL == 1) { zgodne = true; }
                    if (pp == "14.4" && SW == 36 && SL == 1 && (US == 6 || US == 8 || US == 9 || US == 10 || US == 15 || US == 17 || US == 24 || US == 25 || US == 26 || US == 27 || US == 28 || US == 29 || US == 30 || US == 31 || US == 38 || US == 47) && WL == 1) { zgodne = true; }

                    // The error carries catalog entry 362, the failing entry, the field name
                    // "PodgrupaRej" and that field's text, and its Uwagi holds the codes that were
                    // compared.
                    if (!zgodne) {
                        DopiszBlad(r,
                            udwladaniu, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(362), udwladaniu, "PodgrupaRej", udwladaniu.PodgrupaRej.ToString())
                            {
                                Uwagi = string.Format("podgrupa rejestrowa: {0}, rodzaj władania: {1}, status władającego: {2}, rodzaj prawa: {3}, status właściciela",
                                (int?)udwladaniu.PodgrupaRej, (int?)udwladaniu.RodzajWladania, SL, SW)
                            });
                    }
                }

                // This runs for every entry, including those skipped by the null check. The
                // null-conditional invoke raises the notice only when a handler is attached.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udwladaniu.Id, wsDone++, wsTotal));
            }
            // The list is empty when every judged entry matched a rule or when DopiszBlad appended
            // nothing.
            return r;
        }
    }
}
