/*
 * Serializable containers. TX_CellPosition ties a content string to a position string, an index, a
 * basic-type id and a DNA string. ProjectCollection groups one project's detail, files, basic-info
 * records and file-detail rows. ProjectCollection starts with empty lists and a new
 * TX_ProjectDetail, so callers can add to them at once, but its setters accept any value, null
 * included.
 */
using System;
using System.Collections.Generic;

namespace BELMETRO.Model
{
    /// <summary>
    /// 单元格位置信息
    /// </summary>
    [Serializable]
    public class TX_CellPosition
    {
        private string content;

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        private string position;

        public string Position
        {
            get { return position; }
            set { position = value; }
        }

        private int index;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// A plain int, like BasicInfoType in TX_ProjectFileDetail and TX_ProjectBasicInfo, rather
        /// than the nullable one in TX_BasicInfo.
        /// </summary>
        private int basicTypeId;

        public int BasicTypeId
        {
            get { return basicTypeId; }
            set { basicTypeId = value; }
        }

        private string dna;

        public string DNA
        {
            get { return dna; }
            set { dna = value; }
        }
    }

    /// <summary>
    /// 项目信息集合
    /// </summary>
    [Serializable]
    public class ProjectCollection
    {
        /// <summary>
        /// The lists hold references, so a record added here is the same object that other
        /// collections or callers hold, and edits through either show in both.
        /// </summary>
        private List<TX_ProjectBasicInfo> basicInfos = new List<TX_ProjectBasicInfo>();

        private TX_ProjectDetail projectDetail = new TX_ProjectDetail();

        private List<TX_ProjectFileDetail> projectFileDetail = new List<TX_ProjectFileDetail>();

        private List<TX_ProjectFile> projectFiles = new List<TX_ProjectFile>();

        public List<TX_ProjectFile> ProjectFiles
        {
            get { return projectFiles; }
            set { projectFiles = value; }
        }

        public TX_ProjectDetail ProjectDetail
        {
            get { return projectDetail; }
            set { projectDetail = value; }
        }

        public List<TX_ProjectBasicInfo> BasicInfos
        {
            get { return basicInfos; }
            set { basicInfos = value; }
        }

        public List<TX_ProjectFileDetail> ProjectFileDetail
        {
            get { return projectFileDetail; }
            set { projectFileDetail = value; }
        }
    }
}
