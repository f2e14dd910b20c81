#!/bin/sh
# 程序中的图片路径写作 Windows 形式（Images\Head\default.png，也有小写的 images\weather\0.gif），
# Mono 的 Image.FromFile 不转换反斜杠。本脚本在程序目录中为 Images 下的每个文件建立以这两种写法为名的链接，
# 并建立 images -> Images 的目录链接。用法：link-paths.sh <程序目录>
cd "$1" || exit 1
# 复制程序目录时 images 链接会变成目录，删去后重新链接
if [ -d images ] && [ ! -L images ]; then rm -rf images; fi
ln -sfn Images images
find Images -type f | while read -r f; do
    ln -sf "$f" "$(printf '%s' "$f" | tr / '\\')"
    ln -sf "$f" "$(printf 'i%s' "${f#I}" | tr / '\\')"
done
