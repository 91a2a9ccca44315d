namespace WellSectionUI.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WellSectionUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _00_公共_导入
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_导入", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _00_公共_导出
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_导出", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_公共_模板_新建模板
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_模板_新建模板", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_公共_模板_模板设置
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_模板_模板设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _00_公共_窗口设置
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_窗口设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_公共_输出_复制位图
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_输出_复制位图", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_公共_输出_复制矢量图
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_输出_复制矢量图", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_公共_输出_导出图片
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_公共_输出_导出图片", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _07_单井_图头高度
        {
            get
            {
                object obj = ResourceManager.GetObject("_07_单井_图头高度", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _07_单井_均分
        {
            get
            {
                object obj = ResourceManager.GetObject("_07_单井_均分", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
                
        internal static System.Drawing.Bitmap _07_单井_底对齐
        {
            get
            {
                object obj = ResourceManager.GetObject("_07_单井_底对齐", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _07_单井_顶对齐
        {
            get
            {
                object obj = ResourceManager.GetObject("_07_单井_顶对齐", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_地层对比_井间距离
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_井间距离", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_地层对比_剖面设置
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_剖面设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_地层对比_同步比例
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_同步比例", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_地层对比_同步滚动
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_同步滚动", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _08_地层对比_地层对比
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_地层对比", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_地层对比_对齐方式
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_对齐方式", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_地层对比_拉平方式
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_拉平方式", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _08_地层对比_等距
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_地层对比_等距", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 制图模式_按深度范围出图
        {
            get
            {
                object obj = ResourceManager.GetObject("制图模式_按深度范围出图", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 制图模式_按视图范围出图
        {
            get
            {
                object obj = ResourceManager.GetObject("制图模式_按视图范围出图", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 添加地层标记
        {
            get
            {
                object obj = ResourceManager.GetObject("添加地层标记", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 镜像曲线
        {
            get
            {
                object obj = ResourceManager.GetObject("镜像曲线", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 镜像曲线_多条
        {
            get
            {
                object obj = ResourceManager.GetObject("镜像曲线_多条", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
