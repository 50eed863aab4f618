/*
 * Serializable bundle for one project file and what it contains. It holds the parent
 * TX_ProjectFile and its content, the inner nodes' files, contents, basic-info records and detail
 * rows, and a separate list of detail rows for the parent. The lists start empty, but the two
 * parent fields start null, so code reading ParentProjectFile or ParentProjectFileContent has to
 * check for null first. Nothing links the lists to one another. Matching an inner file to its
 * content or details is left to whoever fills and reads the collection, using whatever ids those
 * objects carry.
 */
using System;
using System.Collections.Generic;

namespace BELMETRO.Model
{
    /// <summary>
    /// 项目集合
    /// </summary>
    [Serializable]
    public class ProjectFileCollection
    {

        /// <summary>
        /// Null until assigned; unlike the lists, no instance is created for these two fields.
        /// </summary>
        private TX_ProjectFile parentProjectFile;
        private TX_ProjectFileContent parentProjectFileContent;

        private List<TX_ProjectFile> projectFiles = new List<TX_ProjectFile>();

        private List<TX_ProjectFileContent> projectContents = new List<TX_ProjectFileContent>();

        private List<TX_ProjectBasicInfo> projectBasicInfos = new List<TX_ProjectBasicInfo>();

        private List<TX_ProjectFileDetail> projectFileDetails = new List<TX_ProjectFileDetail>();

        /// <summary>
        /// Holds the same row type as projectFileDetails. Which of the two lists a row sits in is
        /// the only thing here that tells a parent row from an inner-node row.
        /// </summary>
        private List<TX_ProjectFileDetail> parentFileDetails = new List<TX_ProjectFileDetail>();

        /// <summary>
        /// 工程文件内部节点
        /// </summary>
        public List<TX_ProjectFile> ProjectFiles
        {
            get { return projectFiles; }
            set { projectFiles = value; }
        }

        /// <summary>
        /// 工程文件内容
        /// </summary>
        public TX_ProjectFileContent ParentProjectFileContent
        {
            get { return parentProjectFileContent; }
            set { parentProjectFileContent = value; }
        }

        /// <summary>
        /// 工程文件本身
        /// </summary>
        public TX_ProjectFile ParentProjectFile
        {
            get { return parentProjectFile; }
            set { parentProjectFile = value; }
        }

        /// <summary>
        /// 工程文件内部节点文件内容集合
        /// </summary>
        public List<TX_ProjectFileContent> ProjectContents
        {
            get { return projectContents; }
            set { projectContents = value; }
        }

        /// <summary>
        /// 工程文件基本信息集合
        /// </summary>
        public List<TX_ProjectBasicInfo> ProjectBasicInfos
        {
            get { return projectBasicInfos; }
            set { projectBasicInfos = value; }
        }

        /// <summary>
        /// 工程文件内部节点基本信息详细集合
        /// </summary>
        public List<TX_ProjectFileDetail> ProjectFileDetails
        {
            get { return projectFileDetails; }
            set { projectFileDetails = value; }
        }


        public List<TX_ProjectFileDetail> ParentFileDetails
        {
            get { return parentFileDetails; }
            set { parentFileDetails = value; }
        }
    }
}
