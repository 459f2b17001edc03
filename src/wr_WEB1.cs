/*
 * Posts a search key to a web page and turns the HTML reply into comma-separated rows joined by
 * "~". WebPost1 checks the reply prefix, then DeleteTag strips the markup.
 */
using System;
using System.Collections;
using wr_Lib1.Numeric;

namespace WebLookup
{
	class wr_WEB1
	{
		public wr_WEB1()
		{}
		public string WebPost1(string url, string cKey){
			string cR="";
			
			try{
				WebAccess.wr_WebClient oWebC = new WebAccess.wr_WebClient();
				string cHtml = oWebC.WebPost1(url+"/work1/find-name.asp","csql="+cKey);	
				
				if(cHtml.Length>2){
					// Only replies starting with "OK :" are parsed; a three-character reply makes
					// Substring throw, and the catch below leaves the result empty.
					if(cHtml.Substring(0,4).Equals("OK :")){
						cR = this.DeleteTag(cHtml.Substring(4),cKey);

					}
				}
			}catch(ArgumentOutOfRangeException){
			}

			return cR;
		}
		public string DeleteTag(string cHtml, string cKey){
			string cR = "";
			
 			string cH = cHtml;
			string cS = "";
			bool lTag = false;
			string cC;

			cH = cH.Replace("<font color=Red>","");
			cH = cH.Replace("</font>","");
			cH = cH.Replace("</br>","~");
			
			// Text after each ">" is collected until the next "<", then trimmed and appended;
			// "<td> x </td>" adds "x", and a "~" between tags stays as a row break.
			for(int i=0; i<cH.Length; i++){
				cC = cH.Substring(i,1);
				if(cC==">"){
					lTag = true;
				}else if(cC=="<"){
					cS = cS.Replace("ค้นชื่อนักศึกษา","");
					cS = cS.Replace("&nbsp"," "); 
					cS = cS.Replace("   "," "); 
					if(cS.Trim().Length>0){
						cR = cR + cS.Trim();
					}
					lTag = false;
					cS = "";
				}else{
					if(lTag){
						cS = cS + cC;
					}
				}
			}

			string[] aRows = cR.Split('~');
			cR = "";
			for(int i=0; i<aRows.Length; i++){
				string[] aRec = aRows[i].Split(',');
				// Rows with fewer than six fields are dropped; "a, b,c,d,e,f" becomes
				// "a,b,c,d,e,f,~".
				if(aRec.Length>=6){
					cS = "";
					for(int i1=0; i1<aRec.Length; i1++){
						cS = cS + aRec[i1].Trim()+",";
					}
					cR = cR + cS + "~";
				}
			}

			return cR;
		}


		private string GetRows(System.Collections.ArrayList aDatas, string cKey){
			string cR="";
			
			ArrayList aRow = new ArrayList();
			int nC=0;
			string cC1="";
			// A new row starts at an item read above 100000000 without '/', or after nine items.
			for(int i=0; i<aDatas.Count; i++){
				if(nC < 9){
					if((new Val(aDatas[i].ToString()).getDouble() > 100000000) && (aDatas[i].ToString().IndexOf('/') < 0) ){
						cC1 = cC1.Replace(cKey+",",cKey);
						aRow.Add(cC1);
						cC1 = aDatas[i].ToString() + ",";
						nC = 1;
					}else{
						cC1 = cC1 + aDatas[i].ToString() + ",";
						nC ++;
					}
				}else{
					cC1 = cC1.Replace(cKey+",",cKey);
					aRow.Add(cC1);
					cC1 = aDatas[i].ToString() + ",";
					nC = 1;
				}
			}
			cR = "";
			for(int i=0; i<aRow.Count; i++){
				cR = cR + aRow[i].ToString() + "~";
			}

			return cR;
		}

	}
}
