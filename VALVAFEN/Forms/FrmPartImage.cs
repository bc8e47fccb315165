/*
 * Shows one part image for an indoor unit, outdoor unit or branch pipe, chosen by product name and
 * image kind. The constructor only stores the product name, model and sub serial. On load the kind
 * list is filled, and selecting its first entry runs the change handler, which records the kind
 * and calls LoadImage. LoadImage builds a local cache path and decrypts the cached file if there
 * is one. Otherwise it downloads encrypted bytes from the service, caches them still encrypted and
 * shows the decrypted image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ServiceModel;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;

using DranoRen.ServiceFacade;
 
namespace VALVAFEN.Forms
{
    public partial class FrmPartImage : MyForm
    {
        /// <summary>
        /// 当前画面中的产品种类
        /// </summary>
        private string productName = "";
        /// <summary>
        /// 机种名
        /// </summary>
        private string model = "";
        /// <summary>
        /// 室内外机编码,3位分类编码+阿拉伯数字编码(2位)
        /// </summary>
        private string subserial = "";
        /// <summary>
        ///该机种图片种类(产品图，装修图，工程图)
        /// </summary>
        private string imageKind = "";
        /// <summary>
        /// 局部效果图显示图片
        /// </summary>
        private Image showImage;

        public FrmPartImage(string productName, string model, string subserial)
        {
            InitializeComponent();

            // The three values are only stored here; nothing is loaded until the Load event
            // selects an image kind.
            this.productName = productName;
            this.model = model;
            this.subserial = subserial;
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog; nothing else
            // is saved.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 切换图片种类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicTypekcbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // imageKind must be set before LoadImage runs, because it is part of the cache
                // path and of the serial download request.
                imageKind = PicTypekcbx.Text;
                LoadImage();
            }
            catch (Exception ex)
            {
                // LoadImage catches its own failures, so this only logs errors raised outside it,
                // such as reading the selection.
                Logger.Write("FrmPartImage类中,切换图片种类时有问题,PicTypekcbx_SelectedIndexChanged()." + ex.ToString());
            }
        }


        /// <summary>
        /// 加载图片
        /// </summary>
        private void LoadImage()
        {
            try
            {
                string tmpFilePath = "";
                byte[] tmpEncReturn;                                            //下载图片（加密情况）
                byte[] tmpManagerRetun;                                         //解密图片
                //选择了室内机或者室外机,使用(ProductName, subserial, imageKind)
                if (productName.Equals("室内机") || productName.Equals("室外机"))
                {
                    // For indoor and outdoor units the cache file is keyed by product name, sub
                    // serial and image kind, so each of the three kinds gets its own file.
                    tmpFilePath = ImageManager.CreatImagePath(productName, subserial, imageKind);    //生成图片的路径
                    // A cache hit never contacts the service; the file holds the bytes as
                    // downloaded, so they still go through DecryptBytes.
                    if (File.Exists(tmpFilePath))   //如果本地存在，则图片未解密
                    {
                        tmpEncReturn = ImageManager.GetImageFromLocalSystem(tmpFilePath);
                        tmpManagerRetun = ImageManager.DecryptBytes(tmpEncReturn);   //解密
                        showImage = ImageManager.ReturnPhoto(tmpManagerRetun);
                        picProduct.Image = showImage;
                        picProduct.SizeMode = PictureBoxSizeMode.Zoom;

                    }
                    else     //文件在本地不存在的情况，从服务器下载图片
                    {
                        tmpEncReturn = null;
                        // A null reply leaves the picture box and showImage as they were, and
                        // nothing is cached.
                        tmpEncReturn = ServiceBase.Face.GetImageBySerial(productName, subserial, imageKind);
                        if (tmpEncReturn != null)
                        {
                            // Decryption runs before the save, so if it throws, the encrypted
                            // bytes are not written and the next load asks the server again.
                            tmpManagerRetun = ImageManager.DecryptBytes(tmpEncReturn);
                            ImageManager.SaveImageIntoLocalSystem(tmpEncReturn, tmpFilePath);   //保存(保存没解密的图片)
                            showImage = ImageManager.ReturnPhoto(tmpManagerRetun);
                            picProduct.Image = showImage;
                            picProduct.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                    }
                }
                //选择的为分歧管,使用（ProductName,model,imageKind）
                else if (productName.Equals("分歧管"))
                {
                    // Branch pipes are keyed by model instead of sub serial; the cache path still
                    // includes the image kind.
                    tmpFilePath = ImageManager.CreatImagePath(productName, model, imageKind);    //生成图片的路径
                    if (File.Exists(tmpFilePath))   //如果本地存在，则图片未解密
                    {
                        tmpEncReturn = ImageManager.GetImageFromLocalSystem(tmpFilePath);
                        tmpManagerRetun = ImageManager.DecryptBytes(tmpEncReturn);   //解密
                        showImage = ImageManager.ReturnPhoto(tmpManagerRetun);
                        picProduct.Image = showImage;
                        picProduct.SizeMode = PictureBoxSizeMode.Zoom;

                    }
                    else     //文件在本地不存在的情况，从服务器下载图片
                    {
                        tmpEncReturn = null;
                        // This download call takes only product name and model, so imageKind
                        // changes the cache path but not the request.
                        tmpEncReturn = ServiceBase.Face.GetImageByModel(productName, model);
                        if (tmpEncReturn != null)
                        {
                            tmpManagerRetun = ImageManager.DecryptBytes(tmpEncReturn);
                            ImageManager.SaveImageIntoLocalSystem(tmpEncReturn, tmpFilePath);   //保存(保存没解密的图片)
                            showImage = ImageManager.ReturnPhoto(tmpManagerRetun);
                            picProduct.Image = showImage;
                            picProduct.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                    }
                }

            }
            catch (EndpointNotFoundException ex)
            {
                // Raised when the service endpoint cannot be reached; it is caught ahead of the
                // general handler so the user sees the network message.
                MessageBox.Show("下载服务器上图片数据失败,请检查网络连接!");
                Logger.Write("加载局部效果图时出现问题,FrmPartImage.LoadImage()." + ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示局部效果图时有问题.");
                Logger.Write("加载局部效果图时出现问题,FrmPartImage.LoadImage()." + ex.ToString());
            }
        }

        /// <summary>
        /// 画面初始化是否加载图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPartImage_Load(object sender, EventArgs e)
        {
            // Clearing first leaves exactly these three kinds in the list.
            PicTypekcbx.Items.Clear();
            PicTypekcbx.Items.Add("产品图");
            PicTypekcbx.Items.Add("装修图");
            PicTypekcbx.Items.Add("工程图");

            if (PicTypekcbx.Items.Count > 0)
            {
                // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, which loads the
                // product image before the lines below run.
                PicTypekcbx.SelectedIndex = 0;
            }

            // The read-only name box shows the model for every product type.
            ACNamektbx.Text = model;
            // This reassigns the image LoadImage already set, or null if nothing was loaded.
            picProduct.Image = showImage;
            picProduct.SizeMode = PictureBoxSizeMode.Zoom;
        }

    }
}
